/*
 * Checks that the BLF session ends both on a user logout and after a refused re-login. In both
 * cases the tiles go, the title loses its extension suffix, and FarSide's session count for Alice
 * drops to zero.
 */
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class CloseTests
    {
        [Fact]
        public void Logout_ClosesTheBlfSessionTilesAndTitle()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                // After login the title carries the extension, as in Rainbow Dock - 2001, and
                // Alice has exactly one far-side session.
                Assert.True(Ui.Until(() => FarSide.SessionCount("alice@example.com") == 1 && p.Form.Text == "Rainbow Dock - 2001"));

                Ui.Run(() => p.Form.Logout_App(false));
                Assert.True(Ui.Until(() => p.Tiles().Length == 0 && p.Form.Text == "Rainbow Dock"));
                Assert.True(Ui.Until(() => FarSide.SessionCount("alice@example.com") == 0));
            }
        }

        [Fact]
        public void FailedBlfLogin_ClosesTheTilesAndTitle_AndTellsTheUser()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                Assert.True(Ui.Until(() => p.Form.Text == "Rainbow Dock - 2001"));

                // The password is changed on the server and the link drops: the BLF session's login again is refused.
                FarSide.SetPassword("alice@example.com", "changed");
                // The drop and restore make the session log in again with the old password, which
                // the far side now refuses.
                FarSide.DropConnection("alice@example.com");
                FarSide.RestoreConnection("alice@example.com");
                Form box = null;
                // The message box is any other visible open form titled Rainbow Dock. It is
                // captured inside the wait, and it is closed before the final session count check.
                Assert.True(Ui.Until(() => (box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f != p.Form && f.Visible && f.Text == "Rainbow Dock")) != null));
                Assert.True(Ui.Until(() => p.Tiles().Length == 0 && p.Form.Text == "Rainbow Dock"));
                Ui.Run(() => box.Close());
                Assert.True(Ui.Until(() => FarSide.SessionCount("alice@example.com") == 0));
            }
        }
    }
}
