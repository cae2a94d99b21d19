/*
 * Checks three ways a BLF tile places a call to a colleague: a double-click, a number row of the
 * tile's menu, and dropping a connected call on another tile. Call state is read from FarSide's
 * call list, where each entry is a string with its status between bars. Rings and NoCalls match
 * that text. Each part hangs up and waits until Alice has no live call before the next part
 * starts, so the three parts depend on running in this order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_BLF;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class CallColleagueTests
    {
        private static bool Rings(string login, string status = "RINGING")
        {
            // The status is matched as a bar-delimited word; for example, an entry containing
            // |RINGING| counts as ringing.
            return FarSide.CallsOf(login).Any(c => c.Contains("|" + status + "|"));
        }

        private static bool NoCalls(string login)
        {
            // This is also true for an empty list, because All holds when there are no entries;
            // NON_EXISTENT entries count as ended.
            return FarSide.CallsOf(login).All(c => c.Contains("|NON_EXISTENT|"));
        }

        [Fact]
        public void CallColleague_ByDoubleClick_ByTheTileMenu_AndByDroppingACallTile()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                var bob = Ui.Run(() => p.Tile("bob@example.com"));
                // The wait covers the tile's popup container field as well as the lamp, because
                // the menu steps below read that field.
                Assert.True(Ui.Until(() => TilesTests.Lamp(p, "bob@example.com") == "Available" && Reflect.Field<ToolStripDropDown>(bob, "m_poperContainerFor_Menu_BLF_User") != null));

                // (a) double-click on bob's tile calls his extension
                Ui.Run(() =>
                {
                    var down = new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0);
                    // The double click is made of two MouseDown calls with the same left-button
                    // args, each with a click count of 1.
                    BlfPanel.Call(bob, "UControl_User_MouseDown", bob, down);
                    BlfPanel.Call(bob, "UControl_User_MouseDown", bob, down);
                });
                Assert.True(Ui.Until(() => Rings("bob@example.com")));
                // The call info panel must show the dialled extension, checked as containing 2002.
                Assert.True(Ui.Until(() => BlfPanel.Label(p.Tab.uControl_CallInfo1, "lbl_ContactNumber").Contains("2002")));
                FarSide.HangUp("bob@example.com");
                Assert.True(Ui.Until(() => NoCalls("alice@example.com")));

                // (b) a single click opens the tile menu: rows without a number are greyed and do nothing; Home calls
                Ui.Run(() => BlfPanel.Call(bob, "UControl_User_MouseDown", bob, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0)));
                var popup = Reflect.Field<ToolStripDropDown>(bob, "m_poperContainerFor_Menu_BLF_User");
                Assert.True(Ui.Until(() => popup.Visible));
                var menu = Reflect.Field<ContextMenuCustom_User_BLF_UC>(bob, "m_popedContainerFor_Menu_BLF_User");
                // Grey (128, 128, 128) marks a row with no number, and the Home row must not have
                // that colour.
                Assert.Equal(Color.FromArgb(128, 128, 128), Ui.Run(() => Reflect.Field<Label>(menu, "lbl_CallMobile").ForeColor));
                Assert.NotEqual(Color.FromArgb(128, 128, 128), Ui.Run(() => Reflect.Field<Label>(menu, "lbl_CallHome").ForeColor));
                Ui.Run(() => BlfPanel.Call(menu, "Row_Click", Reflect.Field<Label>(menu, "lbl_CallMobile"), EventArgs.Empty));
                // Clicking the greyed Mobile row leaves the popup open, and the next check shows
                // no call was placed.
                Assert.True(Ui.Run(() => popup.Visible));
                Ui.Run(() => BlfPanel.Call(menu, "Row_Click", Reflect.Field<Label>(menu, "lbl_CallHome"), EventArgs.Empty));
                Assert.True(Ui.Until(() => !popup.Visible));
                // Home is dialled as a number: Alice's entry must end with that number and have
                // the CALLING status.
                Assert.True(Ui.Until(() => FarSide.CallsOf("alice@example.com").Any(c => c.EndsWith("|+441632960902") && c.Contains("|CALLING|"))));
                FarSide.HangUp("bob@example.com");
                Assert.True(Ui.Until(() => NoCalls("alice@example.com")));

                // (c) a connected call tile dropped on carol's tile holds that call and calls carol
                Ui.Run(() => BlfPanel.Call(bob, "UControl_User_MouseDown", bob, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0)));
                Assert.True(Ui.Until(() => popup.Visible));
                Ui.Run(() => BlfPanel.Call(menu, "Row_Click", Reflect.Field<Label>(menu, "lbl_CallExt"), EventArgs.Empty));
                Assert.True(Ui.Until(() => Rings("bob@example.com")));
                FarSide.Answer("bob@example.com");
                // The drag is tried only after isCallInfo_Dragable(true, false) reports true for
                // the connected call with Bob.
                Assert.True(Ui.Until(() => p.Blf.bLF_Calls_Controller.isCallInfo_Dragable(true, false)));
                var carol = Ui.Run(() => p.Tile("carol@example.com"));
                Ui.Run(() =>
                {
                    // The drag uses an empty DataObject with Move allowed, and DragEnter must set
                    // Effect to Move before the drop is made.
                    var drag = new DragEventArgs(new DataObject(true), 1, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                    BlfPanel.Call(carol, "UControl_User_DragEnter", carol, drag);
                    Assert.Equal(DragDropEffects.Move, drag.Effect);
                    BlfPanel.Call(carol, "UControl_User_DragDrop", carol, drag);
                });
                // Carol may already have answered when the check runs, so ACCEPTED is allowed as
                // well as RINGING.
                Assert.True(Ui.Until(() => Rings("carol@example.com") || Rings("carol@example.com", "ACCEPTED")));
                // Alice's call with Bob must now be held on her side.
                Assert.True(Ui.Until(() => Rings("alice@example.com", "LOCAL_HOLD")));
            }
        }
    }
}
