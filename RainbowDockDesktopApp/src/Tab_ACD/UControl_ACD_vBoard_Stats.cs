/*
 * Shows live statistics for one call queue, or totals across all queues, in a row of value cards
 * under a horizontally scrolled bar of queue entries. On login the bar is rebuilt from the agent's
 * associated groups, with a synthetic "ALL" entry first, and one entry is selected; that selection
 * runs QueueClicked and then DisplayStats_SelectedQueue. New statistics arrive through
 * UpdateStatsWRTGroups, which replaces the shared snapshot Groups_Info_Current and redraws using
 * the stored QueueNumber_Selected. Each GroupItem holds StatItem values looked up by string ID
 * through GetStatValue, which yields "0" for any missing value. A one-second Windows Forms timer
 * re-reads the selected entry's longest wait while calls are waiting, and is torn down when the
 * count drops to zero or the cards are reset.
 */
using JsonMessages;
using LogApp;
using RainbowDockDesktopApp.Lang_Files;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_ACD_vBoard_Stats : UserControl
    {
        /// <summary>
        /// Latest statistics snapshot, replaced as a whole by UpdateStatsWRTGroups; readers take a
        /// copy through GetGroupsInfo_vBoard instead of iterating this list directly.
        /// </summary>
        public List<GroupItem> Groups_Info_Current;

        /// <summary>
        /// Bar entry chosen last; the longest-wait timer reads this entry's value every second, so
        /// it must be set before the timer starts.
        /// </summary>
        private UControl_ACD_vBoard_Queue Selected_Queue_UserControl;

        /// <summary>
        /// Holds either a group number or "ALL"; it survives bar rebuilds so AddQueuesInQueueHeader
        /// can reselect the same queue after a new login.
        /// </summary>
        public string QueueNumber_Selected = string.Empty;

        /// <summary>
        /// Created on each start and disposed on each end, so at most one timer drives the
        /// longest-wait card.
        /// </summary>
        private Timer LongestWaiting_timer;

        /// <summary>
        /// Horizontal scroll offset of the queue bar in pixels; the arrow labels move it in
        /// 30-pixel steps between 0 and the scroll maximum.
        /// </summary>
        int location = 0;


        public UControl_ACD_vBoard_Stats()
        {
            try
            {
                InitializeComponent();
                // Cards start at zero before any statistics arrive; this also runs
                // LongestWaiting_EndTimer, which tolerates the timer still being null.
                Set_AllCards_Default();
                Set_AllCards_Lables();

                // The snapshot starts empty, so GetGroupsInfo_vBoard returns an empty copy until
                // the first update.
                Groups_Info_Current = new List<GroupItem>();
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }

        }

        /// <summary>
        /// Shows the panel only when the agent is ACD-logged-in and the wallboard is enabled, and
        /// both flags are required. In that case the agent status is fetched once and used to
        /// rebuild both the queue bar and the all-queues control before the panel is shown.
        /// Otherwise the cards are reset and the panel is hidden.
        /// </summary>
        public void vACD_vBorard_Stats_OnLogin(Boolean isACDLoggedIn, Boolean isWallboardEnabled)
        {
            try
            {
                Log4Net.WriteLog("vACD_vBorard_Stats_OnLogin: isWallboardEnabled [ " + isWallboardEnabled.ToString()
                    + " ]  isACDLoggedIn [ " + isACDLoggedIn.ToString() + " ] ", LogType.ERROR);

                if (isACDLoggedIn && isWallboardEnabled)
                {
                    AgentStatus agentStatus = FormMain.controller.ACDTab_Controller.Get_AgentStatus();

                    AddQueuesInQueueHeader(agentStatus);
                    // The all-queues control gets the same agent status, so both views are built
                    // from one fetch.
                    uControl_ACD_AllQueues1.AddQueuesInAgentStatusBox(agentStatus);

                    this.Show();
                }
                else
                {
                    // Resetting also ends the timer, so a hidden panel leaves nothing ticking.
                    Set_AllCards_Default();

                    this.Hide();
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Rebuilds the queue bar from scratch: an "ALL" entry first, then one entry per associated
        /// group, each wired to QueueClicked. The previously selected group is reselected if it is
        /// still present; otherwise index 0, the "ALL" entry, is chosen. A previous "ALL" selection
        /// also ends up in that fallback, because the loop only checks the associated groups.
        /// </summary>
        private void AddQueuesInQueueHeader(AgentStatus status)
        {
            try
            {
                List<Control> queueControls = new List<Control>();

                // Old entries are cleared first, so repeated logins do not stack duplicate entries
                // in the bar.
                RandomClasses.GenericMethod.ClearAndDispose(fLP_QueuesBar.Controls);

                UControl_ACD_vBoard_Queue queueControlSelected = null;

                // Synthetic entry whose group number is "ALL"; the rest of this class recognises
                // the aggregate view by that exact string.
                UControl_ACD_vBoard_Queue UControlAll = new UControl_ACD_vBoard_Queue(new csAgentGroupInfo("ALL", "ALL", 0
                    , false, "ffffff", "ALL", 0, 0, QueueTypes.BASIC_UCD, RoutingMethods.LONGEST_IDLE));
                UControlAll.UC_Queue_Click += QueueClicked;
                queueControls.Add(UControlAll);

                foreach (csAgentGroupInfo group in status.AssociatedGroups)
                {
                    UControl_ACD_vBoard_Queue queueControl = new UControl_ACD_vBoard_Queue(group);
                    queueControl.UC_Queue_Click += QueueClicked;
                    queueControls.Add(queueControl);

                    if (!string.IsNullOrWhiteSpace(QueueNumber_Selected) && group.GroupNumber == QueueNumber_Selected)
                    {
                        queueControlSelected = queueControl;
                    }

                    Log4Net.WriteLog("vACD: Adding Control - Queue: " + group.Name + ". IsAvailable: " + group.IsAvailable, LogType.DEBUG);
                };

                // The entries are added in one batch in list order, which keeps the "ALL" entry at
                // index 0 for the fallback below.
                fLP_QueuesBar.Controls.AddRange(queueControls.ToArray());

                if (queueControlSelected == null)
                {
                    queueControlSelected = (UControl_ACD_vBoard_Queue)fLP_QueuesBar.Controls[0];
                }

                // Calls the chosen entry's label click handler directly, as if the user had
                // clicked it, so the initial selection uses the same handler as a real click.
                queueControlSelected.lbl_Queue_Abrv_Click(queueControlSelected, new EventArgs());

                // Assumes every entry is as wide as the selected one and has 2 pixels of padding
                // on each side.
                Set_HorizontalScrollMaximum(fLP_QueuesBar.Controls.Count, queueControlSelected.Width, 2);
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Handles a click on any bar entry. It records the entry as the selection, redraws the
        /// cards, then highlights only that entry and shows or hides the all-queues control.
        /// </summary>
        private void QueueClicked(object sender, EventArgs e)
        {
            try
            {
                UControl_ACD_vBoard_Queue queueControl = (UControl_ACD_vBoard_Queue)sender;
                string QueueNumberNew = queueControl.QueueNow.GroupNumber;
                QueueNumber_Selected = QueueNumberNew;
                // Stored before the redraw below, because starting the longest-wait timer reads
                // this entry's value at once.
                Selected_Queue_UserControl = queueControl;

                // Passing false keeps each entry's own longest-wait value; only a pushed
                // statistics update rewrites those values.
                DisplayStats_SelectedQueue(QueueNumberNew, false);

                // Every entry is cleared before the clicked one is highlighted, so exactly one
                // entry appears selected.
                Deselect_AllQueues();
                queueControl.ChangeQueueStatus_GUI(true);


                // The all-queues control is placed at the agents-logged-in card's vertical
                // position and is shown only for the "ALL" view.
                Int32 LocationY = panel_AgentsLoggedIn_Back.Location.Y;
                if (QueueNumberNew != "ALL")
                {
                    uControl_ACD_AllQueues1.ShowAllQueueUC(false, LocationY);
                }
                else
                {
                    uControl_ACD_AllQueues1.ShowAllQueueUC(true, LocationY);
                }
            }
            catch (Exception ex)
            {

                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Redraws the header counts and the cards from a copy of the current snapshot. An empty
        /// snapshot clears the header, the cards and the all-queues control. A named queue that is
        /// missing from the snapshot resets only the cards. isStatsUpdateReceived is true only when
        /// called from UpdateStatsWRTGroups; it lets header entries take new longest-wait values.
        /// </summary>
        private void DisplayStats_SelectedQueue(string QueueNum, Boolean isStatsUpdateReceived)
        {
            try
            {
                List<GroupItem> Groups_Info_vBoard = GetGroupsInfo_vBoard();

                if (Groups_Info_vBoard != null && Groups_Info_vBoard.Count > 0)
                {
                    UpdateQueueHeader_QueueAbr_Plus_CallWaiting(Groups_Info_vBoard, false, isStatsUpdateReceived);

                    // The aggregate view is chosen by the stored selection, while a single queue
                    // is looked up by the QueueNum argument; every caller passes
                    // QueueNumber_Selected or a value just stored into it.
                    if (QueueNumber_Selected != "ALL")
                    {
                        IEnumerable<GroupItem> Group_TempList = Groups_Info_vBoard.Where(group_temp => group_temp.GroupNumber.Equals(QueueNum));
                        if (Group_TempList != null && Group_TempList.Count() > 0)
                        {
                            // If the snapshot holds duplicates of a group number, only the first
                            // match is shown.
                            GroupItem Group_Temp = Group_TempList.ToList()[0];
                            ApplyStats_SelectedQueue(Group_Temp);
                        }
                        else
                        {
                            Set_AllCards_Default();

                            Log4Net.WriteLog("vACD-vBOARD 01: Queue Confict - vACD Queue [ " + QueueNum + " ] Not found in vBoard Queues", LogType.ERROR);
                        }
                    }
                    else
                    {
                        ApplyStats_AllQueues(Groups_Info_vBoard, false);
                    }
                }
                else
                {
                    // A null list is accepted here because isClearValues skips every lookup.
                    UpdateQueueHeader_QueueAbr_Plus_CallWaiting(null, true, isStatsUpdateReceived);

                    Set_AllCards_Default();

                    ApplyStats_AllQueues(null, true);

                    Log4Net.WriteLog("vACD: Could not Get vBoard Stats For vACD. Groups_Info is NULL.", LogType.ERROR);
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Sets each queue entry's text to its abbreviation followed by its waiting-call count, for
        /// example "SAL 3". The "ALL" entry is skipped here and is updated by
        /// Set_LongestWaitingTime_AllQueues instead. With isClearValues the count is "0". A queue
        /// that is missing from the snapshot also shows "0" and is logged.
        /// </summary>
        private void UpdateQueueHeader_QueueAbr_Plus_CallWaiting(List<GroupItem> Groups_Info_vBoard, Boolean isClearValues, Boolean isStatsUpdateReceived)
        {
            try
            {
                foreach (Control queueControl in fLP_QueuesBar.Controls)
                {
                    // The try block for each entry keeps one failing entry from stopping the
                    // updates to the rest.
                    try
                    {
                        UControl_ACD_vBoard_Queue UC_Queue = queueControl as UControl_ACD_vBoard_Queue;
                        if (UC_Queue.QueueNow.GroupNumber != "ALL")
                        {
                            string CallsWaiting = "0";

                            if (!isClearValues)
                            {
                                List<GroupItem> Group_TempList = Groups_Info_vBoard.Where(group_temp => group_temp.GroupNumber.Equals(UC_Queue.QueueNow.GroupNumber)).ToList();
                                if (Group_TempList != null && Group_TempList.Count() > 0)
                                {
                                    GroupItem Group_Temp = Group_TempList[0];

                                    CallsWaiting = GetStatValue("2", Group_Temp);

                                    // Longest-wait values are pushed into entries only on real
                                    // statistics updates, so a click that redraws from the same
                                    // snapshot does not reapply the stored value over the entries'
                                    // current ones.
                                    if (isStatsUpdateReceived)
                                    {
                                        string LWTemp = GetStatValue("3", Group_Temp);
                                        UC_Queue.Set_LongestWaitingTime(LWTemp, CallsWaiting, isStatsUpdateReceived);

                                        Log4Net.WriteLog("vACD: Set_LongestWaitingTime. GroupName: [ " + Group_Temp.GroupName + " ] LongestWaitingTime: [ " + LWTemp + " ]"
                                        , LogType.ERROR);
                                    }
                                }
                                else
                                {
                                    Log4Net.WriteLog("vACD-vBOARD 02: Queue Confict - vACD Queue [ " + UC_Queue.QueueNow.GroupNumber + " ] Not found in vBoard Queues", LogType.ERROR);
                                }
                            }

                            UC_Queue.lbl_Queue_Abrv.Text = UC_Queue.QueueNow.QueueAbr + " " + CallsWaiting;
                        }
                    }
                    catch (Exception e)
                    {
                        LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
                    }
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Copies one group's statistics into the cards by stat ID: "2" is calls waiting, "4" is
        /// abandoned, "9" is service level with a percent sign added, and "10", "11" and "12" are
        /// the three agent counts. Any missing value shows as "0".
        /// </summary>
        private void ApplyStats_SelectedQueue(GroupItem group_selected)
        {
            try
            {
                String Stat_Value = string.Empty;

                Stat_Value = GetStatValue("2", group_selected);
                lbl_CallsWaiting_Value.Text = Stat_Value;

                // Kept because the longest-wait card runs its timer only when this count is above
                // zero.
                String TotalCallsWaiting = Stat_Value;

                Stat_Value = string.Empty;
                Stat_Value = GetStatValue("4", group_selected);
                lbl_CallsAbandoned_Value.Text = Stat_Value;


                Stat_Value = string.Empty;

                // The card's time comes from the selected bar entry, not from a stat of this
                // group, so only the waiting count is passed.
                Set_LongestWaitingTime(TotalCallsWaiting);


                Stat_Value = GetStatValue("9", group_selected);
                Stat_Value += "%";
                lbl_ServiceLevel_Value.Text = Stat_Value;

                Stat_Value = string.Empty;
                Stat_Value = GetStatValue("10", group_selected);
                lbl_AgentsLoggedIn_Value.Text = Stat_Value;

                Stat_Value = string.Empty;
                Stat_Value = GetStatValue("11", group_selected);
                lbl_AgentsAvailable_Value.Text = Stat_Value;

                Stat_Value = string.Empty;
                Stat_Value = GetStatValue("12", group_selected);
                lbl_AgentsBusy_Value.Text = Stat_Value;

                Stat_Value = string.Empty;
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Returns the value of the first stat whose ID matches, or "0" when that value is blank.
        /// When no stat matches, indexing the empty list throws; the exception is logged and "0" is
        /// still returned, so callers never receive null or blank text.
        /// </summary>
        private String GetStatValue(string Stat_ID, GroupItem group_selected)
        {
            string Stat_Value = "0";
            try
            {
                List<StatItem> Stat_list = group_selected.ListStats.Where(stat_temp => stat_temp.StatId.Equals(Stat_ID)).ToList();
                StatItem Stat_temp = Stat_list[0];
                if (!string.IsNullOrWhiteSpace(Stat_temp.StatValue))
                {
                    Stat_Value = Stat_temp.StatValue;
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }

            return Stat_Value;
        }

        /// <summary>
        /// Casts every control in the bar, which relies on the bar holding only queue entries; a
        /// failed cast stops the loop and is logged.
        /// </summary>
        private void Deselect_AllQueues()
        {
            try
            {
                foreach (UControl_ACD_vBoard_Queue queueControl in fLP_QueuesBar.Controls)
                {
                    queueControl.ChangeQueueStatus_GUI(false);
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Resets every card to zero and stops the longest-wait timer. It is used at construction,
        /// on logout and whenever statistics are missing.
        /// </summary>
        private void Set_AllCards_Default()
        {
            try
            {
                lbl_CallsWaiting_Value.Text = "0";
                lbl_CallsAbandoned_Value.Text = "0";

                lbl_LongestWaiting_Value.Text = "00:00:00";

                lbl_ServiceLevel_Value.Text = "0%";

                lbl_AgentsLoggedIn_Value.Text = "0";
                lbl_AgentsAvailable_Value.Text = "0";
                lbl_AgentsBusy_Value.Text = "0";

                // Stopping the timer here keeps a reset card at 00:00:00, so the next tick does
                // not overwrite it.
                LongestWaiting_EndTimer();

            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Starts the ticking timer only when the count parses as an integer above zero. "0", a
        /// negative number or unparsable text stops the timer and shows 00:00:00.
        /// </summary>
        private void Set_LongestWaitingTime(String TotalCallsWaiting)
        {
            try
            {
                Boolean isLongestWaitingTimerRunning = false;
                Int32 CallsWaiting = 0;
                if (Int32.TryParse(TotalCallsWaiting, out CallsWaiting) && CallsWaiting > 0)
                {
                    isLongestWaitingTimerRunning = true;
                }

                if (isLongestWaitingTimerRunning)
                {
                    LongestWaiting_StartTimer();
                }
                else
                {
                    LongestWaiting_EndTimer();
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Returns 0 while no entry has been selected, so the card reads 00:00:00 before the first
        /// click.
        /// </summary>
        private Int32 Get_LongestWaitingTime_Selected_Queue()
        {
            Int32 LWTime_SelectedQueue = 0;

            try
            {
                if (Selected_Queue_UserControl != null)
                {
                    LWTime_SelectedQueue = Selected_Queue_UserControl.Get_LongestWaitingTime();
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }

            return LWTime_SelectedQueue;
        }

        /// <summary>
        /// Formats whole seconds as hours, minutes and seconds; for example, 3725 becomes 01:02:05.
        /// Unparsable text, or any exception, returns 00:00:00.
        /// </summary>
        private string Get_TimeFormat(string Value_Sec)
        {
            string Value_Time = "00:00:00";
            try
            {
                Int32 Secs = -1;
                if (Int32.TryParse(Value_Sec, out Secs))
                {
                    Value_Time = TimeSpan.FromSeconds(Secs).ToString(@"hh\:mm\:ss");
                }

            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }

            return Value_Time;

        }

        /// <summary>
        /// Ends any running timer before creating a new one, so starting on every update never
        /// stacks timers or tick handlers. The label is filled at once, so it does not wait a
        /// second for the first tick.
        /// </summary>
        private void LongestWaiting_StartTimer()
        {
            try
            {
                LongestWaiting_EndTimer();

                LongestWaiting_timer = new Timer();
                LongestWaiting_timer.Interval = 1000;
                LongestWaiting_timer.Tick += new EventHandler(LongestWaiting_tmr_Tick);
                LongestWaiting_timer.Enabled = true;

                String Value_Sec = Get_LongestWaitingTime_Selected_Queue().ToString();
                String Value_Time = Get_TimeFormat(Value_Sec);
                lbl_LongestWaiting_Value.Text = Value_Time;
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Each tick only reads and formats the selected entry's current value; this control does
        /// not count seconds itself.
        /// </summary>
        private void LongestWaiting_tmr_Tick(object sender, EventArgs e)
        {
            try
            {
                String Value_LongestWaitingTime = Get_LongestWaitingTime_Selected_Queue().ToString();
                Value_LongestWaitingTime = Get_TimeFormat(Value_LongestWaitingTime);
                lbl_LongestWaiting_Value.Text = Value_LongestWaitingTime;
            }
            catch (Exception ex)
            {

                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// When the timer is enabled, this unhooks the handler, then stops and disposes the timer.
        /// It always resets the label to 00:00:00, even when no timer exists.
        /// </summary>
        public void LongestWaiting_EndTimer()
        {
            try
            {
                if (LongestWaiting_timer != null)
                {

                    if (LongestWaiting_timer.Enabled)
                    {
                        LongestWaiting_timer.Tick -= new EventHandler(LongestWaiting_tmr_Tick);
                        LongestWaiting_timer.Stop();
                        LongestWaiting_timer.Enabled = false;

                        LongestWaiting_timer.Dispose();
                    }
                }

                lbl_LongestWaiting_Value.Text = "00:00:00";
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Aggregate view. It hands the snapshot to the all-queues control, then sums calls waiting
        /// and abandoned over all groups, finds the group with the largest longest-wait stat, and
        /// computes a service level weighted by calls offered. With isClearValues only the
        /// all-queues control is cleared, and the cards are left to the caller.
        /// </summary>
        private void ApplyStats_AllQueues(List<GroupItem> Groups_Info, Boolean isClearValues)
        {
            try
            {
                uControl_ACD_AllQueues1.UpdateQueueStats(Groups_Info, isClearValues);

                if (!isClearValues)
                {
                    Int32 TotalCallsWaiting = 0;
                    Int32 TotalAbandonedCalls = 0;

                    Int32 LongestWaiting = 0;

                    Int32 ServiceLevel_Calc = 0;
                    Int32 TotalCallsOffered = 0;

                    String LongestWaitingQueueNumber = "";

                    foreach (GroupItem item in Groups_Info)
                    {
                        //CallsWaiting
                        Int32 CallsWaiting = vACDConstants.GetStat_Int(GetStatValue("2", item));
                        TotalCallsWaiting += CallsWaiting;

                        //CallsAbandoned
                        Int32 CallsAbandoned = vACDConstants.GetStat_Int(GetStatValue("4", item));
                        TotalAbandonedCalls += CallsAbandoned;


                        //LongestWaitingTime
                        if (CallsWaiting > 0)
                        {
                            Int32 LWaiting = vACDConstants.GetStat_Int(GetStatValue("3", item));
                            // The comparison is strict, so on a tie the earlier group keeps the
                            // longest-wait spot.
                            if (LongestWaiting < LWaiting)
                            {
                                LongestWaitingQueueNumber = item.GroupNumber;
                                LongestWaiting = LWaiting;
                            }
                        }

                        //SericeLevel
                        Int32 ServiceLevel = vACDConstants.GetStat_Int(GetStatValue("9", item));
                        Int32 CallsOffered = vACDConstants.GetStat_Int(GetStatValue("1", item));
                        // Groups with no offered calls add nothing to either sum, so they do not
                        // pull the average.
                        if (CallsOffered > 0)
                        {
                            // Each group's percentage is turned back into a rounded call count;
                            // for example, 80 with 50 offered gives 40 calls.
                            Double dbl_SericeLevel = (ServiceLevel / 100d) * CallsOffered;
                            ServiceLevel_Calc += (int)Math.Round(dbl_SericeLevel);
                            TotalCallsOffered += CallsOffered;
                        }
                    }

                    // Stays 100 when no group has offered calls, which also avoids dividing by
                    // zero below.
                    Int32 ServiceLevel_Avg = 100; // 100% calls answered Now

                    //Service Level = ( Number of Calls Answered within the target answer time / Total Number of Calls Offered ) * 100.

                    if (TotalCallsOffered > 0)
                    {
                        // Continuing the example, 40 plus 9 from a group at 90 with 10 offered
                        // gives 49 of 60, which is 81.67 and rounds to 82.
                        ServiceLevel_Avg = (Int32)Math.Round(((double)ServiceLevel_Calc / (double)TotalCallsOffered) * 100);
                    }

                    // The "ALL" bar entry is updated before the timer starts below, so the first
                    // reading from the selected "ALL" entry already has the new longest wait.
                    Set_LongestWaitingTime_AllQueues(LongestWaitingQueueNumber, LongestWaiting, TotalCallsWaiting, true);

                    String Stat_Value = string.Empty;

                    Stat_Value = TotalCallsWaiting.ToString();
                    lbl_CallsWaiting_Value.Text = Stat_Value;

                    String CallsWaiting_temp = Stat_Value;

                    Stat_Value = string.Empty;
                    Stat_Value = TotalAbandonedCalls.ToString();
                    lbl_CallsAbandoned_Value.Text = Stat_Value;

                    Stat_Value = string.Empty;
                    // Runs the timer on the combined waiting count, so the card ticks while any
                    // queue has waiting calls.
                    Set_LongestWaitingTime(CallsWaiting_temp);

                    Stat_Value = ServiceLevel_Avg.ToString();
                    Stat_Value += "%";
                    lbl_ServiceLevel_Value.Text = Stat_Value;

                    Stat_Value = string.Empty;
                }


            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Finds the "ALL" entry and the entry of the group picked as longest waiting. It then
        /// gives the "ALL" entry the total waiting count and that group entry's own longest-wait
        /// value. If no entry matches the group number, the stat value passed in is used instead;
        /// without an "ALL" entry, nothing is written.
        /// </summary>
        private void Set_LongestWaitingTime_AllQueues(String LWQueueNumber, Int32 LongestWaiting, Int32 CallsWaiting_Total, Boolean isStatsUpdateReceived)
        {
            try
            {
                Int32 Queue_LongestWaiting = LongestWaiting;
                UControl_ACD_vBoard_Queue UC_Queue_All = null;
                foreach (Control queueControl in fLP_QueuesBar.Controls)
                {
                    try
                    {
                        UControl_ACD_vBoard_Queue UC_Queue = queueControl as UControl_ACD_vBoard_Queue;
                        if (UC_Queue.QueueNow.GroupNumber == "ALL")
                        {
                            UC_Queue_All = UC_Queue;
                        }
                        else if (UC_Queue.QueueNow.GroupNumber == LWQueueNumber)
                        {
                            Queue_LongestWaiting = UC_Queue.Get_LongestWaitingTime();
                        }

                    }
                    catch (Exception e)
                    {
                        LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
                    }
                }

                if (UC_Queue_All != null)
                {
                    String CallsWaiting = "0";
                    CallsWaiting = CallsWaiting_Total.ToString();

                    String LongestWaitingTime = Queue_LongestWaiting.ToString();

                    UC_Queue_All.Set_LongestWaitingTime(LongestWaitingTime, CallsWaiting, isStatsUpdateReceived);

                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Sets how far the bar can scroll: the total content width minus the visible width. For
        /// example, 6 entries 80 pixels wide with padding 2 give 480 plus 24, minus a 300-pixel
        /// bar, for a maximum of 204.
        /// </summary>
        private void Set_HorizontalScrollMaximum(int controlsCount, int controlWidth, int controlPadding)
        {
            try
            {
                int width = controlWidth * controlsCount;
                int padding = controlPadding * controlsCount * 2;

                fLP_QueuesBar.HorizontalScroll.Maximum = width + padding - fLP_QueuesBar.Width;
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Moves the bar 30 pixels left; when that would reach 0 or below, the bar snaps to the
        /// start through AutoScrollPosition instead.
        /// </summary>
        private void lbl_Scroll_Left_Click(object sender, EventArgs e)
        {
            try
            {
                if (location - 30 > 0)
                {
                    location = location - 30;
                    fLP_QueuesBar.HorizontalScroll.Value = location;
                }
                else
                {
                    location = 0;
                    fLP_QueuesBar.AutoScrollPosition = new Point(location, 0);
                }


            }
            catch (Exception ex)
            {

                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Moves 30 pixels right while staying under the scroll maximum, and otherwise jumps to the
        /// maximum. With a maximum of 204, the offsets run 30, 60 and so on up to 180, then 204.
        /// </summary>
        private void lbl_Scroll_Right_Click(object sender, EventArgs e)
        {
            try
            {

                if ((location + 30) < fLP_QueuesBar.HorizontalScroll.Maximum)
                {
                    location = location + 30;
                    fLP_QueuesBar.HorizontalScroll.Value = location;
                }
                else
                {
                    location = fLP_QueuesBar.HorizontalScroll.Maximum;
                    fLP_QueuesBar.AutoScrollPosition = new Point(location, 0);
                }



            }
            catch (Exception ex)
            {

                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Entry point for new statistics. It stores a copy of the incoming list as the snapshot,
        /// then redraws the current selection with isStatsUpdateReceived true, so the queue entries
        /// also take the new longest-wait values. A null list throws during the copy; this is
        /// logged, and the previous snapshot and display stay unchanged.
        /// </summary>
        public void UpdateStatsWRTGroups(List<GroupItem> groupItems)
        {
            try
            {
                lock (Groups_Info_Current)
                {
                    Groups_Info_Current = new List<GroupItem>(groupItems);
                }

                DisplayStats_SelectedQueue(QueueNumber_Selected, true);
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Returns a new list holding the same GroupItem references as the snapshot, so callers can
        /// filter it while a newer snapshot replaces the field. It never returns null; the result
        /// is empty when there is no snapshot.
        /// </summary>
        public List<GroupItem> GetGroupsInfo_vBoard()
        {
            List<GroupItem> Groups_Info_Local = new List<GroupItem>();
            try
            {
                // Copy List by copy constructor
                if (Groups_Info_Current != null)
                {
                    lock (Groups_Info_Current)
                    {
                        Groups_Info_Local = new List<GroupItem>(Groups_Info_Current);
                    }
                }

            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }

            return Groups_Info_Local;
        }

        /// <summary>
        /// Replaces each caption with its multilingual resource string only when that string is not
        /// blank, so a missing entry keeps the caption set by the designer.
        /// </summary>
        private void Set_AllCards_Lables()
        {
            try
            {
                string value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_CallsWaiting");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_CallsWaiting.Text = value;
                }

                value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_CallsAbandoned");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_CallsAbandoned.Text = value;
                }

                value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_LongestWaiting");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_LongestWaiting.Text = value;
                }

                value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_ServiceLevel");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_ServiceLevel.Text = value;
                }

                value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_AgentsLoggedIn");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_AgentsLoggedIn.Text = value;
                }

                value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_AgentsAvailable");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_AgentsAvailable.Text = value;
                }

                value = GetStr_UControl_ACD_Resource("UControl_ACD_vBoard_Stats_AgentsBusy");

                if (!string.IsNullOrWhiteSpace(value))
                {
                    lbl_Stat_AgentsBusy.Text = value;
                }
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Creates a resource helper for each lookup and returns an empty string if the lookup
        /// throws; the caller treats an empty string as missing.
        /// </summary>
        private static string GetStr_UControl_ACD_Resource(string StringName)
        {
            string completeString = string.Empty;
            try
            {
                ResourceFilesHelper resourceFilesHelper = new ResourceFilesHelper();
                completeString = resourceFilesHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception e)
            {

                LogApp.Log4Net.WriteLog(e.ToString(), LogType.ERROR);
            }

            return completeString;
        }
    }
}
