/*
 * Checks the BLF gear menu's sort, show-on-ringing and call-controls choices. Each choice must
 * apply at once, be stored in Alice's user settings on the dock server, and come back after a
 * logout and a new login. A renamed copy of the directory makes name order and extension order
 * differ in the Support group, so the sort choice can be seen. The finally block clears the
 * directory override, resets the far side and deletes the copy, whether the test passes or not.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_BLF;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class GearMenuTests
    {
        private static string[] SupportOrder(BlfPanel p)
        {
            // Tiles are read in screen order, top then left, not in control order.
            var support = p.Groups().First(g => BlfPanel.Label(g, "lbl_Title") == "Support");
            return Reflect.Field<TableLayoutPanel>(support, "tLP_Users").Controls.OfType<UControl_User>()
                .OrderBy(t => t.Top).ThenBy(t => t.Left).Select(t => t.bLFUser.Username).ToArray();
        }

        private static void Choose(BlfPanel p, string row)
        {
            // The popup field is read before the gear click, and that same instance is then
            // watched to open and to close.
            var popup = Reflect.Field<ToolStripDropDown>(p.Tab, "m_poperContainerFor_Menu_BLF");
            Ui.Run(() => BlfPanel.Call(p.Tab, "lbl_Menu_BLF_MouseDown", p.Tab, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Assert.True(Ui.Until(() => popup.Visible));
            var menu = Reflect.Field<ContextMenuCustom_BLF_UC>(p.Tab, "m_popedContainerFor_Menu_BLF");
            Ui.Run(() => BlfPanel.Call(menu, "Row_Click", Reflect.Field<Control>(menu, row), EventArgs.Empty));
            Assert.True(Ui.Until(() => !popup.Visible));
        }

        private static float CallRows(BlfPanel p)
        {
            var rows = Reflect.Field<TableLayoutPanel>(p.Tab, "tlp_BLF_Main");
            // Rows 3 and 4 hold the call controls. Their summed height is 110 when the controls
            // are shown and 0 when they are hidden, as the asserts expect.
            return rows.RowStyles[3].Height + rows.RowStyles[4].Height;
        }

        [Fact]
        public void GearMenuChoices_AreApplied_SavedOnTheDockServer_AndBackAfterLoggingInAgain()
        {
            // Dave renamed "Ann Davis" in a copy of the directory, so name and extension orders differ.
            string directory = Path.Combine(Path.GetTempPath(), "blf-directory-" + Guid.NewGuid().ToString("N") + ".json");
            // The Replace changes the text only when the JSON matches exactly, spaces included; if
            // it did not, both orders would match and the first assert would fail.
            File.WriteAllText(directory, File.ReadAllText(FarSide.DirectoryFile).Replace("\"firstName\": \"Dave\"", "\"firstName\": \"Ann\""));
            FarSide.LoadDirectory(directory);
            try
            {
                using (var p = new BlfPanel())
                {
                    p.Login();
                    // By name, dave comes first in Support; by extension, carol does.
                    Assert.Equal(new[] { "dave@example.com", "carol@example.com" }, Ui.Run(() => SupportOrder(p)));
                    Assert.Equal(110f, Ui.Run(() => CallRows(p)));

                    Choose(p, "lbl_SortbyExtension");
                    Assert.True(Ui.Until(() => SupportOrder(p).SequenceEqual(new[] { "carol@example.com", "dave@example.com" })));
                    Choose(p, "lbl_ShowOnRinging");
                    // After OFF the call rows sum to 0.
                    Choose(p, "lbl_CallControls_OFF");
                    Assert.Equal(0f, Ui.Run(() => CallRows(p)));
                    // AUTO keeps the rows at 0 while idle. When Bob calls 2001 they go to 110, and
                    // after the hang-up they go back to 0.
                    Choose(p, "lbl_CallControls_AUTO");
                    Assert.Equal(0f, Ui.Run(() => CallRows(p)));
                    FarSide.Call("bob@example.com", "2001");
                    Assert.True(Ui.Until(() => CallRows(p) == 110f));
                    FarSide.HangUp("bob@example.com");
                    Assert.True(Ui.Until(() => CallRows(p) == 0f));

                    Assert.True(Ui.Until(() =>
                    {
                        // The dock server stores the choices as strings: Extension, 1 and AUTO.
                        var stored = p.Dock.FindUser("alice@example.com").UserSettings;
                        return stored.BLFContactsSortBy == "Extension" && stored.BLFShowOnRinging == "1" && stored.BLFCallControlsState == "AUTO";
                    }));

                    Ui.Run(() => p.Form.Logout_App(false));
                    Assert.True(Ui.Until(() => p.Tiles().Length == 0));
                    p.Login();
                    Assert.Equal(new[] { "carol@example.com", "dave@example.com" }, Ui.Run(() => SupportOrder(p)));
                    var menu = Reflect.Field<ContextMenuCustom_BLF_UC>(p.Tab, "m_popedContainerFor_Menu_BLF");
                    // The restored show-on-ringing choice is read from the Tag of the menu panel.
                    Assert.Equal("1", Ui.Run(() => (string)Reflect.Field<Control>(menu, "panel_ShowOnRinging").Tag));
                    Assert.Equal("AUTO", p.Blf.SettingObj_BLF.BLFCallControlsState);
                    // With AUTO restored and no call in progress, the call rows start at 0 again.
                    Assert.Equal(0f, Ui.Run(() => CallRows(p)));
                }
            }
            finally
            {
                FarSide.DirectoryFile = null;
                FarSide.Reset();
                File.Delete(directory);
            }
        }
    }
}
