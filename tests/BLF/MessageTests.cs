/*
 * Checks the Message row of a colleague's tile menu. Choosing it opens the tab's message row, with
 * row 2 at height 60, and closes the popup. The typed text then reaches Bob on the far side, and
 * the row collapses back to 0 once the message is sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_BLF;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class MessageTests
    {
        [Fact]
        public void MessageRow_SendsAnInstantMessageToTheColleague_AndCloses()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                var bob = Ui.Run(() => p.Tile("bob@example.com"));
                // The test waits until the tile's popup field is set before the click opens the
                // menu.
                Assert.True(Ui.Until(() => Reflect.Field<ToolStripDropDown>(bob, "m_poperContainerFor_Menu_BLF_User") != null));
                Ui.Run(() => BlfPanel.Call(bob, "UControl_User_MouseDown", bob, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0)));
                var popup = Reflect.Field<ToolStripDropDown>(bob, "m_poperContainerFor_Menu_BLF_User");
                Assert.True(Ui.Until(() => popup.Visible));
                var menu = Reflect.Field<ContextMenuCustom_User_BLF_UC>(bob, "m_popedContainerFor_Menu_BLF_User");
                Ui.Run(() => BlfPanel.Call(menu, "Row_Click", Reflect.Field<Label>(menu, "lbl_Message"), EventArgs.Empty));

                var rows = Reflect.Field<TableLayoutPanel>(p.Tab, "tlp_BLF_Main");
                // Row 2 of tlp_BLF_Main is the message row; a height of 60 means it is open.
                Assert.True(Ui.Until(() => rows.RowStyles[2].Height == 60 && !popup.Visible));
                Ui.Run(() =>
                {
                    var box = Reflect.Field<TextBox>(p.Tab, "tb_Message");
                    // The box gets focus before its text is set, then the send handler is called
                    // directly.
                    box.Focus();
                    box.Text = "Lunch at one?";
                    BlfPanel.Call(p.Tab, "lbl_SendMessage_Click", p.Tab, EventArgs.Empty);
                });
                Assert.True(Ui.Until(() => FarSide.MessagesReceivedBy("bob@example.com").Any(m => m.Value == "Lunch at one?")));
                // Height 0 means the message row has closed after sending.
                Assert.Equal(0f, Ui.Run(() => rows.RowStyles[2].Height));
            }
        }
    }
}
