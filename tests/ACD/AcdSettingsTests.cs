/*
 * Drives the settings page of a logged-in ACD agent from start to end. It turns on the four agent
 * check boxes, then checks that each one takes effect: on the agent panel, on the far side
 * presence and on a connected call. It also checks that each box lands in the saved settings file.
 * The finally block unchecks every box even when an assertion fails, so the session is disposed
 * with the settings off again. The last two asserts confirm that unchecking hides the wallboard
 * stats and saves False.
 */
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.RandomClasses;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    /// <summary>The agent group of the settings page: wallboard, call recording, presence mirroring, auto-login.</summary>
    public class AcdSettingsTests
    {
        [Fact]
        public void AgentSettings_CheckBoxes_TakeEffectAndAreSaved()
        {
            using (var s = new AcdSession())
            {
                // Licence and login come first, and the settings tab is opened only after
                // WaitLoggedIn reports the agent logged in.
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");
                Ui.Run(() => s.Controller.ShowTab_UserControl(Tabs.Settings));
                var settings = s.Form.uControl_Settings1;
                // The boxes are private fields of the settings control, found by field name
                // through Reflect, so renaming a field in that control breaks these lookups.
                CheckBox wallboard = Box(settings, "checkBox_EnableWallboard"), recording = Box(settings, "checkBox_EnableRecording"),
                    presence = Box(settings, "checkBox_SynchronizeAvailability"), autoLogin = Box(settings, "checkBox_vACDAutoLogin");
                // the server licenses the wallboard and vRecord: both boxes can be used
                Assert.True(Ui.Run(() => wallboard.Enabled && recording.Enabled), "wallboard/recording boxes disabled");
                // This is the baseline: with the wallboard box unchecked the stats control is
                // hidden, so when it appears later the box is the cause.
                Assert.False(Ui.Run(() => s.Panel.uControl_ACD_vBoard_Stats1.Visible));
                s.Shot("10-settings");
                try
                {
                    // All four boxes are set in one UI-thread call, and their effects are checked
                    // one at a time afterwards.
                    Ui.Run(() => { wallboard.Checked = true; recording.Checked = true; presence.Checked = true; autoLogin.Checked = true; });

                    // wallboard: the stats appear on the agent panel
                    Ui.Run(() => s.Controller.ShowTab_UserControl(Tabs.ACD));
                    Assert.True(Ui.Until(() => s.Panel.uControl_ACD_vBoard_Stats1.Visible), "vBoard not shown");
                    // call recording: a connected call offers pause
                    AcdSession.Click(s.Panel, "lbl_SetAvailableMain_Click");
                    // The agent must reach Available before presence is expected to be online on
                    // the far side and before a call is rung to extension 2001.
                    Assert.True(Ui.Until(() => s.CardStatus == "Available"));
                    // presence: mirrored from now on
                    Assert.True(Ui.Until(() => FarSide.PresenceOf("alice@example.com") == "online"));
                    s.Server.RingCall("2001", "3001", "+441632960006");
                    s.Server.ConnectCall("2001");
                    // Recording is judged by the panel's private isRecording_Enabled flag once the
                    // call is connected, not by any visible control.
                    Assert.True(Ui.Until(() => s.CardStatus == "Connected" && Reflect.Field<bool>(s.Panel, "isRecording_Enabled")), "recording not offered");
                    // all four are saved in the settings file
                    Assert.Equal("True", PanelState.Saved("ACD_EnableAgentWallboard"));
                    Assert.Equal("True", PanelState.Saved("ACD_EnableAgentCallRecording"));
                    Assert.Equal("True", PanelState.Saved("ACD_ChangeRainbowPresence"));
                    Assert.Equal("True", PanelState.Saved("ACD_AutoLogin"));
                    Assert.True(s.Acd.ACD_AutoLogin && s.Acd.ACD_ChangeRainbowPresence);
                }
                finally
                {
                    Ui.Run(() => { wallboard.Checked = false; recording.Checked = false; presence.Checked = false; autoLogin.Checked = false; });
                }
                Assert.False(Ui.Run(() => s.Panel.uControl_ACD_vBoard_Stats1.Visible));
                // Of the four settings, only AutoLogin is checked again to be saved as False after
                // unchecking.
                Assert.Equal("False", PanelState.Saved("ACD_AutoLogin"));
            }
        }

        /// <summary>
        /// Returns the named private CheckBox field of the settings control.
        /// </summary>
        private static CheckBox Box(Control settings, string name)
        {
            return Reflect.Field<CheckBox>(settings, name);
        }
    }
}
