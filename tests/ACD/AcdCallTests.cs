using System.Linq;
using System.Windows.Forms;
using JsonMessages;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Tab_ACD;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    /// <summary>A queue call from ringing to idle: the call card, contacts popup, vRecord, wrap-up countdown, end wrap-up and call reasons.</summary>
    public class AcdCallTests
    {
        [Fact]
        public void QueueCall_RingsConnectsAndWrapsUp_SendsTheCallReasons_AndEndsAvailable()
        {
            // A 30-second wrap-up keeps the countdown running long enough to read it twice and to
            // choose reasons before ending it by hand.
            using (var s = new AcdSession(serverSetup: v => v.WrapUpSeconds = 30))
            {
                // Set before login; the pause and resume steps after connect depend on the
                // recording label being enabled.
                s.Acd.ACD_EnableAgentvRecord_Dock = true;
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");
                AcdSession.Click(s.Panel, "lbl_SetAvailableMain_Click");
                Assert.True(Ui.Until(() => s.CardStatus == "Available"), "card: " + s.CardStatus);

                // ringing: state, caller number and queue on the card; two known contacts share the number
                s.Server.RingCall("2001", "3001", "+441632960004");
                Assert.True(Ui.Until(() => s.CardStatus == "Ringing"), "card: " + s.CardStatus);
                Assert.Equal("Ringing In (ACD)", s.Acd.Current_State);
                Assert.True(Ui.Until(() => s.CardLines[1] == "+441632960004" && s.CardLines[2] == "Sales"), string.Join("|", s.CardLines));

                // contacts popup: lists the contacts the server knows for the caller
                var card = Reflect.Field<UControl_CallStatus>(s.Panel, "uControl_CallStatus1");
                Assert.Equal("Select", s.CardLines[0]);
                AcdSession.Click(card, "lbl_Contacts_Click");
                var popup = Reflect.Field<ContextMenuCustom_Contacts>(card, "m_popedContainerFor_Contacts");
                Assert.True(Ui.Until(() => popup.Visible), "contacts popup not shown");
                // Rows are collected in control order, which is the order the expected names are
                // listed in.
                var rows = Ui.Run(() => AllOf<ContextMenuCustom_TextBox>(popup));
                Assert.Equal(new[] { "Dan Dale - Dale Ltd", "Erin East - East plc" }, Ui.Run(() => rows.Select(r => Reflect.Field<Label>(r, "lbl_Name").Text).ToArray()));
                s.Shot("03-ringing-contacts");
                // choosing one puts its name on the card
                AcdSession.Click(rows[1], "lbl_Name_Click");
                // Click waits for the handler on the UI thread, so the name is already set and no
                // polling is needed.
                Assert.Equal("Erin East - East plc", s.CardLines[0]);

                // connected: the card turns to Connected and the recording can be paused and resumed
                s.Server.ConnectCall("2001");
                Assert.True(Ui.Until(() => s.CardStatus == "Connected"), "card: " + s.CardStatus);
                Assert.Equal("+441632960004", s.CardLines[1]);
                string pause = ResourceStrings.GetStr_FromResources("UControl_ACD_PauseRecording"), resume = ResourceStrings.GetStr_FromResources("UControl_ACD_ResumeRecording");
                // Both the enabled flag and the label text are polled, since recording becomes
                // available only after the connect is processed.
                Assert.True(Ui.Until(() => Reflect.Field<bool>(s.Panel, "isRecording_Enabled") && RecordingText(s) == pause), "recording button: " + RecordingText(s));
                s.Shot("04-connected");
                AcdSession.Click(s.Panel, "lbl_Recording_Click");
                // Pause is confirmed on the server's agent record as well as on the label text.
                Assert.True(Ui.Until(() => s.Server.Agent("2001").IsRecordingPaused && RecordingText(s) == resume), "vRecord pause not applied: " + RecordingText(s));
                AcdSession.Click(s.Panel, "lbl_Recording_Click");
                Assert.True(Ui.Until(() => !s.Server.Agent("2001").IsRecordingPaused && RecordingText(s) == pause), "vRecord resume not applied: " + RecordingText(s));
                // Exactly two requests are expected: one for the pause click and one for the
                // resume click.
                Assert.Equal(2, s.Received("vRECORD_ROD_ACTION"));

                // wrap-up: the card shows Wrap-up, the call reasons replace the card, the countdown runs
                s.Server.HangUp("2001");
                Assert.True(Ui.Until(() => s.Acd.Current_State == "Wrap-up"), "state: " + s.Acd.Current_State);
                string first = Ui.Run(() => s.Panel.lbl_WrapupTimer.Text);
                // With 30 seconds the first reading is 00:30, or 00:29 if a tick has already
                // passed.
                Assert.Matches("^00:(29|30)$", first);
                // A changed label within 3 seconds shows that the countdown is ticking.
                Assert.True(Ui.Until(() => s.Panel.lbl_WrapupTimer.Text != first, 3000), "countdown not running");

                // call reasons: choose a reason and a sub-reason
                var reasons = Reflect.Field<UControl_CallReasons>(s.Panel, "uControl_CallReasons1");
                Assert.True(Ui.Until(() => reasons.Visible), "call reasons not shown");
                // The combo boxes are set on the UI thread. First throws if no item has that
                // title, which fails the test.
                Ui.Run(() =>
                {
                    var primary = reasons.comboBox_CallReasons_Primary;
                    primary.SelectedItem = primary.Items.Cast<csPrimaryOutcomeData>().First(o => o.Title == "Sale");
                    var secondary = Reflect.Field<ComboBox>(reasons, "comboBox_CallReasons_Secondary");
                    secondary.SelectedItem = secondary.Items.Cast<csSecondaryOutcomeData>().First(o => o.Title == "Renewal");
                });
                s.Shot("05-wrapup");

                // end wrap-up: ENDWRAPUPTIME_REQUEST, then the server puts the agent back to Available
                AcdSession.Click(s.Panel, "lbl_WrapupMain_Click");
                Assert.True(Ui.Until(() => s.CardStatus == "Available"), "card: " + s.CardStatus);
                // Only one end-wrap-up request is allowed for the single click.
                Assert.Equal(1, s.Received("ENDWRAPUPTIME_REQUEST"));
                Assert.Equal("--:--", Ui.Run(() => s.Panel.lbl_WrapupTimer.Text));

                // call reasons sent: one SET_OUTCOME_REQUEST for the call with the chosen reasons
                Assert.True(Ui.Until(() => s.Server.Agent("2001").LastOutcome != null), "no outcome sent");
                csSetOutcomeRequest outcome = s.Server.Agent("2001").LastOutcome;
                Assert.Equal("Sale", outcome.PrimaryOutcome);
                Assert.Equal("Renewal", outcome.SecondaryOutcome);
                // CLI and DDI tie the outcome to this call's caller number and queue number.
                Assert.Equal("+441632960004", outcome.CLI);
                Assert.Equal("3001", outcome.DDI);
            }
        }

        [Fact]
        public void WrapUp_EndsByItself_WhenTheCountdownRunsOut()
        {
            // A 3-second wrap-up lets the countdown run out within the test's waits.
            using (var s = new AcdSession(serverSetup: v => v.WrapUpSeconds = 3))
            {
                s.GrantAcdLicence();
                s.AgentLogin("2003", "agent2003");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");
                AcdSession.Click(s.Panel, "lbl_SetAvailableMain_Click");
                Assert.True(Ui.Until(() => s.CardStatus == "Available"));
                s.Server.RingCall("2003", "3002", "+441632960006");
                s.Server.ConnectCall("2003");
                Assert.True(Ui.Until(() => s.CardStatus == "Connected"), "card: " + s.CardStatus);
                // a single known contact: its name on the card
                Assert.Equal("Grace Green - Green & Co", s.CardLines[0]);
                s.Server.HangUp("2003");
                Assert.True(Ui.Until(() => s.Acd.Current_State == "Wrap-up"));
                // 8000 ms covers the 3-second countdown plus the server returning the agent to
                // Available.
                Assert.True(Ui.Until(() => s.CardStatus == "Available", 8000), "card: " + s.CardStatus);
                // Zero requests shows that wrap-up ended by the countdown, not by the button.
                Assert.Equal(0, s.Received("ENDWRAPUPTIME_REQUEST"));
                // no reason chosen: the "no reason" outcome is still sent for the call
                Assert.True(Ui.Until(() => s.Server.Agent("2003").LastOutcome != null), "no outcome sent");
                Assert.Equal("+441632960006", s.Server.Agent("2003").LastOutcome.CLI);
            }
        }

        /// <summary>
        /// Reads the recording label on the UI thread, so it can be called inside Ui.Until
        /// conditions.
        /// </summary>
        private static string RecordingText(AcdSession s)
        {
            return Ui.Run(() => Reflect.Field<Label>(s.Panel, "lbl_Recording_Text").Text);
        }

        private static T[] AllOf<T>(Control c) where T : Control
        {
            // Searches depth-first in control order. A control that is a T is taken without
            // searching its children, so nested T controls inside a match are not returned.
            return c.Controls.Cast<Control>().SelectMany(x => x is T t ? new[] { t } : AllOf<T>(x)).ToArray();
        }
    }
}
