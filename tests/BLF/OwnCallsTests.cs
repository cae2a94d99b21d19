/*
 * Drives Alice's own calls through the BLF tab's two call slots. An incoming call is rejected. A
 * second call is answered, held and retrieved. While it is held again, another call rings in slot
 * 2, is answered and is then transferred. Each step clicks a handler only after the slot shows the
 * expected state and the button's Tag gate is on. Each step also checks FarSide's call list for
 * the matching status.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Tab_BLF;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class OwnCallsTests
    {
        private static bool Shows(UControl_CallInfo slot, string state)
        {
            // The expected text is looked up from resources under UControl_BLF_CallSTATE_ plus the
            // state, so the check follows the app's current language.
            return slot.Visible && BlfPanel.Label(slot, "lbl_CallStatus") == ResourceStrings.GetStr_FromResources("UControl_BLF_CallSTATE_" + state);
        }

        /// <summary>A button's gate (its Tag): the tab sets it after the slot's text, so each click waits for it.</summary>
        private static bool On(BlfPanel p, string button)
        {
            object tag = Reflect.Field<Control>(p.Tab, button).Tag;
            // A null Tag counts as off.
            return tag != null && (bool)tag;
        }

        private static void Click(BlfPanel p, string handler)
        {
            Ui.Run(() => BlfPanel.Call(p.Tab, handler, p.Tab, EventArgs.Empty));
        }

        private static bool Has(string login, string status, string other = "")
        {
            // other defaults to the empty string, which every string ends with, so the number is
            // checked only when one is given.
            return FarSide.CallsOf(login).Any(c => c.Contains("|" + status + "|") && c.EndsWith(other));
        }

        [Fact]
        public void IncomingCalls_AreRejectedAnsweredHeldRetrievedAndTransferred_InTwoSlots()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                var slot1 = p.Tab.uControl_CallInfo1;
                var slot2 = p.Tab.uControl_CallInfo2;

                // show on ringing brings the hidden panel forward
                Ui.Run(() => { p.Blf.ApplySettings_ShowOnRinging("1"); p.Form.Hide(); });
                FarSide.Call("bob@example.com", "2001");
                Assert.True(Ui.Until(() => Shows(slot1, "Ringing") && On(p, "lbl_AcceptCall") && On(p, "lbl_RejectCall") && !On(p, "lbl_HoldCall")));
                Assert.True(Ui.Until(() => p.Form.Visible));
                Click(p, "lbl_RejectCall_Click");
                // A rejected call hides the slot and leaves Bob with no CALLING entry.
                Assert.True(Ui.Until(() => !slot1.Visible && !Has("bob@example.com", "CALLING")));

                FarSide.Call("bob@example.com", "2001");
                Assert.True(Ui.Until(() => Shows(slot1, "Ringing") && On(p, "lbl_AcceptCall")));
                Click(p, "lbl_AcceptCall_Click");
                Assert.True(Ui.Until(() => Shows(slot1, "Connected") && On(p, "lbl_HoldCall") && !On(p, "lbl_AcceptCall") && Has("bob@example.com", "ACCEPTED")));
                Click(p, "lbl_HoldCall_Click");
                // Holding on Alice's side shows as REMOTE_HOLD for Bob, and a second click on the
                // same hold button retrieves the call.
                Assert.True(Ui.Until(() => Shows(slot1, "Held") && On(p, "lbl_HoldCall") && Has("bob@example.com", "REMOTE_HOLD")));
                Click(p, "lbl_HoldCall_Click");
                Assert.True(Ui.Until(() => Shows(slot1, "Connected") && On(p, "lbl_HoldCall") && Has("bob@example.com", "ACCEPTED")));

                // a second call rings in slot 2 while the first is held; answer it and transfer
                Click(p, "lbl_HoldCall_Click");
                Assert.True(Ui.Until(() => Shows(slot1, "Held")));
                FarSide.Call("dave@example.com", "2001");
                // The second call must ring in slot 2, which is also checked by its back colour.
                Assert.True(Ui.Until(() => Shows(slot2, "Ringing") && slot2.BackColor == Color.FromArgb(196, 228, 243) && On(p, "lbl_AcceptCall")));
                Click(p, "lbl_AcceptCall_Click");
                Assert.True(Ui.Until(() => Shows(slot2, "Connected") && On(p, "btn_TransferCall")));
                // The transfer button's back colour is checked after the second call connects.
                Assert.Equal(Color.FromArgb(27, 133, 224), Ui.Run(() => Reflect.Field<Control>(p.Tab, "btn_TransferCall").BackColor));
                Click(p, "btn_TransferCall_Click");
                // After the transfer Bob and Dave are joined, so the check passes on either side's
                // ACCEPTED entry ending with the other's extension.
                Assert.True(Ui.Until(() => Has("bob@example.com", "ACCEPTED", "2004") || Has("dave@example.com", "ACCEPTED", "2002")));
                // Both slots must then clear, and the transfer gate must turn off.
                Assert.True(Ui.Until(() => !slot1.Visible && !slot2.Visible && !On(p, "btn_TransferCall")));
            }
        }
    }
}
