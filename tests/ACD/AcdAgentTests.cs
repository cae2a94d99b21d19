using System;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowDockDesktopApp.Tab_ACD.AgentsLists;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    /// <summary>The agent's own controls: availability and reasons, presence mirroring, raise hand, queues, vBoard stats, agents list, heartbeat.</summary>
    public class AcdAgentTests
    {
        [Fact]
        public void Availability_WithAReasonAndBack_IsMirroredToTheRainbowPresence()
        {
            using (var s = new AcdSession())
            {
                // Set before the licence and login, so the do-not-disturb check just after login
                // already depends on it.
                s.Acd.ACD_ChangeRainbowPresence = true;
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");
                // presence mirroring: logged in unavailable -> do not disturb
                Assert.True(Ui.Until(() => FarSide.PresenceOf("alice@example.com") == "dnd|presentation"), FarSide.PresenceOf("alice@example.com"));

                // availability: an unavailable agent goes available at once
                AcdSession.Click(s.Panel, "lbl_SetAvailableMain_Click");
                // The card change alone is not enough, so the server's record of the agent is
                // checked as well.
                Assert.True(Ui.Until(() => s.CardStatus == "Available"), "card: " + s.CardStatus);
                Assert.True(s.Server.Agent("2001").IsAvailable);
                Assert.True(Ui.Until(() => FarSide.PresenceOf("alice@example.com") == "online"), FarSide.PresenceOf("alice@example.com"));

                // availability with a reason: the dialog lists the server's reasons
                s.ClickLater(s.Panel, "lbl_SetAvailableMain_Click");
                var dialog = AcdSession.Dialog<SetAvailibility_DialogForm>();
                // Skip(1) drops the combo's first entry, which is not one of the server's reasons.
                // The remaining four must match the server's list in its order.
                Assert.Equal(new[] { "Lunch", "Meeting", "Training", "Break" }, Ui.Run(() => dialog.comboBox_Availability.Items.Cast<object>().Skip(1).Select(x => x.ToString()).ToArray()));
                Ui.Run(() => dialog.comboBox_Availability.SelectedItem = "Lunch");
                s.Shot("06-availability-reason");
                AcdSession.Click(dialog, "btn_Set_Click");
                // With a reason, the card reads Unavailable and shows the reason as its first
                // line.
                Assert.True(Ui.Until(() => s.CardStatus == "Unavailable" && s.CardLines[0] == "Lunch"), "card: " + s.CardStatus + " " + string.Join("|", s.CardLines));
                Assert.Equal("Lunch", s.Server.Agent("2001").Reason);
                Assert.True(Ui.Until(() => FarSide.PresenceOf("alice@example.com") == "dnd|presentation"), FarSide.PresenceOf("alice@example.com"));

                // and back
                AcdSession.Click(s.Panel, "lbl_SetAvailableMain_Click");
                // Leaving an unavailable-with-reason state takes one click and no dialog.
                Assert.True(Ui.Until(() => s.CardStatus == "Available"), "card: " + s.CardStatus);
                Assert.True(Ui.Until(() => FarSide.PresenceOf("alice@example.com") == "online"), FarSide.PresenceOf("alice@example.com"));
            }
        }

        [Fact]
        public void RaiseHand_AndQueueMembership_ReachTheServerAndComeBack()
        {
            using (var s = new AcdSession())
            {
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");

                // raise hand: on, then off
                AcdSession.Click(s.Panel, "lbl_RaiseHandMain_Click");
                // Both the server's record and the panel's current status must show the change.
                Assert.True(Ui.Until(() => s.Server.Agent("2001").RaiseHand && s.Acd.Current_ACD_AgentStatus.RaiseHand), "hand not raised");
                AcdSession.Click(s.Panel, "lbl_RaiseHandMain_Click");
                Assert.True(Ui.Until(() => !s.Server.Agent("2001").RaiseHand && !s.Acd.Current_ACD_AgentStatus.RaiseHand), "hand not lowered");

                // queue membership: the dialog lists the agent's queues; leaving Support is saved on the server
                s.ClickLater(s.Panel, "lbl_QueuesMain_Click");
                var dialog = AcdSession.Dialog<Queues_DialogForm>();
                // Passing true to Controls.Find also searches nested controls, so the rows are
                // found wherever panel_Queues sits in the dialog.
                var rows = Ui.Run(() => dialog.Controls.Find("panel_Queues", true)[0].Controls.OfType<Queue_UserControl>().ToArray());
                // Sorting makes the check independent of the order in which the rows were added.
                Assert.Equal(new[] { "3001", "3002" }, rows.Select(r => r.QueueNow.GroupNumber).OrderBy(x => x).ToArray());
                s.Shot("07-queues");
                // Clicking 3002's status toggles that one queue, and nothing reaches the server
                // until btn_save.
                AcdSession.Click(rows.First(r => r.QueueNow.GroupNumber == "3002"), "lbl_QueueStatus_Click");
                AcdSession.Click(dialog, "btn_save_Click");
                Assert.True(Ui.Until(() => !s.Server.Agent("2001").Groups.First(g => g.GroupNumber == "3002").IsAvailable), "server queue not changed");
                Assert.True(Ui.Until(() => !s.Acd.Current_ACD_AgentStatus.AssociatedGroups.First(g => g.GroupNumber == "3002").IsAvailable), "panel queue not changed");
                // The other queue keeps its state, so the change applies to one queue only.
                Assert.True(s.Acd.Current_ACD_AgentStatus.AssociatedGroups.First(g => g.GroupNumber == "3001").IsAvailable);
            }
        }

        [Fact]
        public void vBoardStats_ShowTheQueues_AndTheAgentsListFollowsTheirStates()
        {
            // Support has no call waiting, and its longest-wait figure is left from an earlier call.
            using (var s = new AcdSession(serverSetup: v => { v.Stats["3002"]["2"] = "0"; v.Stats["3002"]["3"] = "120"; }))
            {
                s.Acd.ACD_EnableAgentWallboard = true;
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");

                // vBoard stats: shown, one tile per queue of the agent, figures of the chosen queue
                var board = s.Panel.uControl_ACD_vBoard_Stats1;
                // Two groups are expected, one for each of the agent's queues.
                Assert.True(Ui.Until(() => board.Visible && board.GetGroupsInfo_vBoard().Count == 2), "vBoard not shown");
                var tiles = Ui.Run(() => AllOf<UControl_ACD_vBoard_Queue>(board));
                // The ALL tile comes on top of the two queue tiles.
                Assert.Equal(new[] { "3001", "3002", "ALL" }, tiles.Select(t => t.QueueNow.GroupNumber).OrderBy(x => x).ToArray());
                var sales = tiles.First(t => t.QueueNow.GroupNumber == "3001");
                // The handler is called directly on the UI thread with a null sender, which
                // selects Sales for the figures below.
                Ui.Run(() => sales.lbl_Queue_Abrv_Click(null, EventArgs.Empty));
                Assert.Equal("3", Value(board, "lbl_CallsWaiting_Value"));
                Assert.Equal("2", Value(board, "lbl_CallsAbandoned_Value"));
                Assert.Equal("88%", Value(board, "lbl_ServiceLevel_Value"));
                // all queues: the longest wait is Sales' 75 s, of a queue where calls do wait
                var all = tiles.First(t => t.QueueNow.GroupNumber == "ALL");
                Ui.Run(() => all.lbl_Queue_Abrv_Click(null, EventArgs.Empty));
                // Sales' 75 s shows as 00:01:15. Support's stale 120 s would read 00:02:00, so
                // this passes only if queues with no waiting call are left out. Only the minutes
                // part is checked.
                Assert.StartsWith("00:01:", Value(board, "lbl_LongestWaiting_Value"));
                Ui.Run(() => sales.lbl_Queue_Abrv_Click(null, EventArgs.Empty));
                // The agent is logged in but still unavailable after login, hence 1 logged in and
                // 0 available.
                Assert.Equal("1", Value(board, "lbl_AgentsLoggedIn_Value"));
                Assert.Equal("0", Value(board, "lbl_AgentsAvailable_Value"));
                s.Shot("08-vboard");
                // a change on the server updates the figures
                AcdSession.Click(s.Panel, "lbl_SetAvailableMain_Click");
                // The figure is expected to change without the tile being clicked again.
                Assert.True(Ui.Until(() => Value(board, "lbl_AgentsAvailable_Value") == "1"), "available agents: " + Value(board, "lbl_AgentsAvailable_Value"));

                // agents list: a double click on the queue tile opens it for that queue
                AcdSession.Click(sales, "lbl_Queue_Abrv_DoubleClick");
                var dialog = AcdSession.Dialog<AgentsLists_DialogForm>();
                // Opening the list subscribes to agent updates, and the close at the end must
                // cancel that subscription.
                Assert.True(s.Received("ALL_AGENTS_START_LISTEN") >= 1);
                // Returns the status text of the visible row whose info begins with 2001, or null
                // while no such row exists.
                Func<string> alice = () => Ui.Run(() => AllOf<UControl_AgentInfo>(dialog).Where(a => a.Visible && Reflect.Field<Label>(a, "lbl_Info").Text.StartsWith("2001"))
                    .Select(a => Reflect.Field<Label>(a, "lbl_Status").Text).FirstOrDefault());
                Assert.True(Ui.Until(() => alice() == "Available"), "alice in list: " + alice());
                // logged-out colleagues (Bob) only when asked for
                Func<string[]> shown = () => Ui.Run(() => AllOf<UControl_AgentInfo>(dialog).Where(a => a.Visible).Select(a => Reflect.Field<Label>(a, "lbl_Info").Text).ToArray());
                // Row info is the number, two spaces, then the full name.
                Assert.DoesNotContain("2002  Bob Brown", shown());
                Ui.Run(() => Reflect.Field<CheckBox>(dialog, "checkBox_DisplayLoggedout").Checked = true);
                Assert.True(Ui.Until(() => shown().Contains("2002  Bob Brown")), string.Join(",", shown()));
                s.Shot("08-agents-list");
                // the list follows the agents' states while it is open
                s.Server.RingCall("2001", "3001", "+441632960006");
                Assert.True(Ui.Until(() => alice() != "Available"), "alice still available in the list");
                AcdSession.Click(dialog, "lbl_Close_Click");
                // Exactly one stop message is expected for the one start.
                Assert.True(Ui.Until(() => s.Received("ALL_AGENTS_STOP_LISTEN") == 1), "no stop listen");
            }
        }

        [Fact]
        public void Heartbeat_IsSentEveryTenSeconds_AndServerSilenceLogsOutAndBackIn()
        {
            using (var s = new AcdSession())
            {
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");

                // heartbeat: HRT_BEAT within one period, answered by the server
                Assert.True(Ui.Until(() => s.Received("HRT_BEAT") >= 1, 12000), "no heartbeat");
                // Waits for the server's answer without asserting it. The sleep then gives the
                // panel time to handle the reply before the timestamps are moved back.
                Ui.Until(() => s.Server.Sent.ToArray().Any(m => m.Type == "HRT_BEAT"), 2000);
                System.Threading.Thread.Sleep(500);

                // silence rule: nothing from the server for 90 s (made so) -> logout, then a new login
                int logins = s.Received("LOGIN_REQUEST");
                ACDTabController.time_RainbowReconnection = DateTime.Now.AddSeconds(-60);
                // Ninety-five seconds ago is past the 90 s silence limit.
                s.Acd.LastTime_HRT_BEAT_Received = DateTime.Now.AddSeconds(-95);
                Assert.True(Ui.Until(() => s.Received("LOGOUT_REQUEST") >= 1, 12000), "no logout on silence");
                // The longer timeout allows a full logout and login cycle. The new login must also
                // be confirmed by the panel flag and by the server.
                Assert.True(Ui.Until(() => s.Received("LOGIN_REQUEST") > logins && s.Acd.RainbowAgent_LoggedIn && s.Server.Agent("2001").IsLoggedIn, 15000), "no new login after silence");
            }
        }

        /// <summary>
        /// Reads the text of a private Label field on the UI thread.
        /// </summary>
        private static string Value(Control board, string label)
        {
            return Ui.Run(() => Reflect.Field<Label>(board, label).Text);
        }

        /// <summary>
        /// Searches depth first and does not look inside a control that already matches. Returns an
        /// empty array when nothing matches.
        /// </summary>
        private static T[] AllOf<T>(Control c) where T : Control
        {
            return c.Controls.Cast<Control>().SelectMany(x => x is T t ? new[] { t } : AllOf<T>(x)).ToArray();
        }
    }
}
