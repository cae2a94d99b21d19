/*
 * Types into the BLF tab's search box and, after each change, waits for the tile list to settle.
 * Upper-case text still finds a lower-case username, digits narrow the list to one colleague, and
 * clearing the box brings back all three tiles.
 */
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class SearchTests
    {
        [Fact]
        public void TypingInSearch_NarrowsTheTiles_AlsoWithCapitals()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                var search = Reflect.Field<TextBox>(p.Tab, "tb_Search");

                Ui.Run(() => { search.Focus(); search.Text = "CAR"; });
                Assert.True(Ui.Until(() => p.Tiles().Select(t => t.bLFUser.Username).SequenceEqual(new[] { "carol@example.com" })));

                Ui.Run(() => search.Text = "2004");
                Assert.True(Ui.Until(() => p.Tiles().Select(t => t.bLFUser.Username).SequenceEqual(new[] { "dave@example.com" })));

                Ui.Run(() => search.Text = "");
                Assert.True(Ui.Until(() => p.Tiles().Length == 3));
            }
        }
    }
}
