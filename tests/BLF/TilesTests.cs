/*
 * Signs in the dock and checks the BLF tab against the colleagues and groups the session returns.
 * It then changes one colleague's presence on the far side and follows that change to the tile's
 * dot colour and tooltip. Lamp and Dot read a tile's private status text and status image, so the
 * checks compare plain values.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_BLF;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class TilesTests
    {
        [Fact]
        public void AfterDockLogin_ColleaguesShowAsTilesInTheirGroups_AndFollowFarSidePresence()
        {
            using (var p = new BlfPanel())
            {
                p.Login();

                // The BLF session signed in with the app info of the dock login.
                Assert.Equal("dock-app-id", Reflect.Field<string>(p.Blf.blf_RbwAPI, "AppID"));
                // Groups are sorted by Top, so the list follows their order down the panel rather
                // than the order of the control collection.
                Assert.Equal(new[] { "Sales", "Support" }, Ui.Run(() => p.Groups().OrderBy(g => g.Top).Select(g => BlfPanel.Label(g, "lbl_Title")).ToArray()));
                Assert.Equal(new[] { "bob@example.com", "carol@example.com", "dave@example.com" }, Ui.Run(() => p.Tiles().Select(t => t.bLFUser.Username).OrderBy(u => u).ToArray()));
                Assert.EndsWith(" 2002", Ui.Run(() => BlfPanel.Label(p.Tile("bob@example.com"), "lbl_ExtNo")));
                Assert.Equal("Bob Brown", Ui.Run(() => BlfPanel.Label(p.Tile("bob@example.com"), "lbl_ExtName")));
                Assert.True(Ui.Until(() => Lamp(p, "bob@example.com") == "Available" && Dot(p, "bob@example.com") == Color.FromArgb(131, 193, 127)));
                Assert.True(Ui.Until(() => Lamp(p, "carol@example.com") == "Busy On Rainbow Client"));
                Assert.True(Ui.Until(() => p.Form.Text == "Rainbow Dock - 2001"));

                FarSide.SetPresence("bob@example.com", "away");
                Assert.True(Ui.Until(() => Dot(p, "bob@example.com") == Color.FromArgb(252, 185, 1)));
                // The expected tooltip text comes from the app's resources, so the check holds in
                // whichever language they load.
                string away = RainbowDockDesktopApp.Lang_Files.ResourceStrings.GetStr_FromResources("UControl_BLF_RainbowStatus_Away");
                Assert.Contains(away, Ui.Run(() => Reflect.Field<ToolTip>(p.Tile("bob@example.com"), "toolTip_User").GetToolTip(p.Tile("bob@example.com"))));
            }
        }

        internal static string Lamp(BlfPanel p, string user)
        {
            return Reflect.Field<string>(p.Tile(user), "BLFStatus");
        }

        internal static Color Dot(BlfPanel p, string user)
        {
            var image = (Bitmap)Reflect.Field<Label>(p.Tile(user), "lbl_RainbowStatus").Image;
            Color c = image.GetPixel(5, 3);
            // Rebuilding the colour from R, G and B sets alpha to 255, so the pixel compares equal
            // to colours made with the three-argument FromArgb.
            return Color.FromArgb(c.R, c.G, c.B);
        }
    }
}
