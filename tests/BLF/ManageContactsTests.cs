/*
 * Checks the Manage Contacts dialog. Picking the Support group and clicking Dave's image leaves
 * Carol as the only tile. The picks are stored on the dock server as ids and survive a new login.
 * Unchecking the group brings back all three tiles. The open delegate reopens the dialog from the
 * gear menu each time, and it returns the first ManageContacts_DialogForm it finds open and
 * visible.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_BLF;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class ManageContactsTests
    {
        [Fact]
        public void ManageContacts_ShowsOnlyThePickedGroupsAndUsers_AndTheDockServerKeepsThem()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                Func<ManageContacts_DialogForm> open = () =>
                {
                    var popup = Reflect.Field<ToolStripDropDown>(p.Tab, "m_poperContainerFor_Menu_BLF");
                    Ui.Run(() => BlfPanel.Call(p.Tab, "lbl_Menu_BLF_MouseDown", p.Tab, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    Assert.True(Ui.Until(() => popup.Visible));
                    var menu = Reflect.Field<ContextMenuCustom_BLF_UC>(p.Tab, "m_popedContainerFor_Menu_BLF");
                    // The dialog is modal: open it without waiting, then work in it as the user does.
                    p.Form.BeginInvoke((MethodInvoker)(() => BlfPanel.Call(menu, "Row_Click", Reflect.Field<Control>(menu, "lbl_HideShowContacts"), EventArgs.Empty)));
                    ManageContacts_DialogForm opened = null;
                    // The dialog is captured inside the wait, so the wait fails if it never
                    // appears.
                    Assert.True(Ui.Until(() => (opened = Application.OpenForms.OfType<ManageContacts_DialogForm>().FirstOrDefault()) != null && opened.Visible));
                    return opened;
                };
                ManageContacts_DialogForm dialog = open();

                Ui.Run(() =>
                {
                    var groups = Reflect.Field<Panel>(dialog, "panel_BLF_Groups").Controls.OfType<UControl_Group_ManageContacts>().ToArray();
                    // Group names are sorted before the comparison, so the dialog's order does not
                    // matter.
                    Assert.Equal(new[] { "Sales", "Support" }, groups.Select(g => g.bLFGroup.BLFGroupName).OrderBy(n => n).ToArray());
                    var support = groups.First(g => g.bLFGroup.BLFGroupName == "Support");
                    Reflect.Field<CheckBox>(support, "cBox_Title").Checked = true;
                    var dave = support.tLP_Users.Controls.OfType<UControl_User_ManageContacts>().First(u => u.bLFUser.Username == "dave@example.com");
                    BlfPanel.Call(dave, "lbl_Img_Click", dave, EventArgs.Empty);
                    // Apply closes the dialog, and the next wait checks that no such form is left
                    // open.
                    BlfPanel.Call(dialog, "btn_Apply_Click", dialog, EventArgs.Empty);
                });
                Assert.True(Ui.Until(() => !Application.OpenForms.OfType<ManageContacts_DialogForm>().Any()));
                Assert.True(Ui.Until(() => p.Tiles().Select(t => t.bLFUser.Username).SequenceEqual(new[] { "carol@example.com" })));

                Assert.True(Ui.Until(() =>
                {
                    var stored = p.Dock.FindUser("alice@example.com").UserSettings;
                    // The picks are stored as numbers, group 2 and user id 3, not as names.
                    return stored.selectedBLFGroups.SequenceEqual(new[] { 2 }) && stored.selectedBLFUsers.Select(u => u.selectedBLFUserId).SequenceEqual(new[] { 3 });
                }));
                Ui.Run(() => p.Form.Logout_App(false));
                // tiles is 1 because only Carol is shown after the new login.
                p.Login(tiles: 1);
                Assert.Equal("carol@example.com", Ui.Run(() => p.Tiles().Single().bLFUser.Username));

                // no group picked any more: every colleague shows again
                dialog = open();
                Ui.Run(() =>
                {
                    var support = Reflect.Field<Panel>(dialog, "panel_BLF_Groups").Controls.OfType<UControl_Group_ManageContacts>().First(g => g.bLFGroup.BLFGroupName == "Support");
                    Reflect.Field<CheckBox>(support, "cBox_Title").Checked = false;
                    BlfPanel.Call(dialog, "btn_Apply_Click", dialog, EventArgs.Empty);
                });
                // With no group picked, the tile count returns to 3, and the failure message
                // reports the count seen.
                Assert.True(Ui.Until(() => p.Tiles().Length == 3), "tiles: " + Ui.Run(() => p.Tiles().Length));
            }
        }
    }
}
