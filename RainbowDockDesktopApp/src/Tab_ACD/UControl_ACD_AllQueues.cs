/*
 * Fills a flow panel with one queue row per group the agent belongs to and pushes live group
 * statistics into those rows, matching them by group number. It also drives the panel's scrolling
 * from a thumb label dragged along a track label. AddQueuesInAgentStatusBox must run first: it
 * builds the rows and calls Set_Scroll_Default, which measures the track, sets the snap step and
 * decides whether the content overflows. UpdateQueueStats then walks the existing rows under a
 * lock. Thumb mouse events feed pixel deltas into the up and down methods, which clamp the thumb
 * to the track and turn its offset into a snapped AutoScrollPosition.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using JsonMessages;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_ACD_AllQueues : UserControl
    {
        //======================================================================
        // Private Variables
        //======================================================================
        private readonly Object objlocker = new object();
        /// <summary>
        /// Last group statistics list received. It is replaced only when UpdateQueueStats gets a
        /// non-null list, so a call with null reuses this snapshot; it stays null until the first
        /// such call.
        /// </summary>
        List<GroupItem> Groups_Info = null;
        /// <summary>
        /// Top and bottom Y limits of the thumb, in this control's coordinates. Set_Scroll_Default
        /// overwrites these starting values from the track label; with the designer layout (track
        /// at Y 26 and 65 high, thumb 20 high) they become 26 and 71.
        /// </summary>
        private int ScrollLocY_Start = 23;
        private int ScrollLocY_Final = 49;

        // control scroll variables
        private DateTime changeTime = DateTime.Now;
        /// <summary>
        /// Changed only by Show_Scroll; while false, the three thumb mouse handlers do nothing.
        /// </summary>
        private bool Scroll_Enabled = false;
        private bool MouseThumbDragging = false;
        /// <summary>
        /// Screen Y of the cursor at the last processed drag step; each step measures its movement
        /// from here.
        /// </summary>
        private int MouseY = 0;
        /// <summary>
        /// Size in pixels of the last drag step, always positive; the up and down methods read it
        /// as the distance to move the thumb.
        /// </summary>
        private int CurrentChange = 0;

        /// <summary>
        /// Pixels of content per snap step. Set_Scroll_Default replaces this default with a quarter
        /// of one row's height plus its two margins.
        /// </summary>
        private int ScrollJump = 22;

        /// <summary>
        /// Pixels by which the rows overflow the panel, as last measured by Set_Scroll_Default.
        /// </summary>
        private int ScrollRange = 0;

        //======================================================================
        // Initialize
        //======================================================================
        public UControl_ACD_AllQueues()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Rebuilds the row list from the agent's associated groups and then recalculates
        /// scrolling; row counts start at zero until UpdateQueueStats supplies data.
        /// </summary>
        public void AddQueuesInAgentStatusBox(AgentStatus status)
        {
            try
            {
                List<Control> Controls = new List<Control>();
                // Old rows are removed first, so repeated calls replace the list instead of
                // appending to it.
                RandomClasses.GenericMethod.ClearAndDispose(fLP_QueueStats.Controls);

                foreach (csAgentGroupInfo agentQueue in status.AssociatedGroups)
                {
                    UControl_ACD_QueueAgentStatus UC_Queue = new UControl_ACD_QueueAgentStatus(agentQueue);
                    Controls.Add(UC_Queue);
                    LogApp.Log4Net.WriteLog("vACD: Adding Control To All Queues - Queue: " + agentQueue.Name + ".", LogApp.LogType.INFO);
                }

                // Adding all rows in one call lets the flow panel lay them out once.
                fLP_QueueStats.Controls.AddRange(Controls.ToArray());
                // Row height is read from the first row, and margin 1 matches the row's designer
                // Margin. With no groups, Controls[0] throws; the catch below logs it and the
                // scroll settings are left as they were.
                Set_Scroll_Default(Controls.Count, Controls[0].Height, 1);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Refreshes every existing row, either from the matching GroupItem or, when isClearValues
        /// is true, back to zeros. The lock keeps concurrent callers from swapping Groups_Info
        /// while another call is reading it.
        /// </summary>
        public void UpdateQueueStats(List<GroupItem> groupItems, bool isClearValues)
        {
            try
            {
                lock (objlocker)
                {
                    if (groupItems != null)
                    {
                        // Copies the list, so later changes to the caller's list do not alter the
                        // snapshot used here.
                        Groups_Info = new List<GroupItem>(groupItems);
                    }

                    foreach (Control control in fLP_QueueStats.Controls)
                    {
                        try
                        {
                            // If a child is not a queue row, UC_Queue is null and the next access
                            // throws; the inner catch logs this and moves on.
                            UControl_ACD_QueueAgentStatus UC_Queue = control as UControl_ACD_QueueAgentStatus;

                            if (!isClearValues)
                            {
                                // While Groups_Info is still null, this throws inside the inner
                                // try, and each row is logged as an error.
                                var FilteredGroups = Groups_Info.Where(group_temp => group_temp.GroupNumber.Equals(UC_Queue.QueueNow.GroupNumber));

                                if (FilteredGroups != null && FilteredGroups.Count() > 0)
                                {
                                    // When several groups share the number, only the first one is
                                    // used.
                                    GroupItem groupInfo = FilteredGroups.ToList()[0];
                                    UC_Queue.UpdateQueueStats(groupInfo, false);
                                }
                                else
                                {
                                    // The row is left untouched, so it keeps whatever values it
                                    // showed before.
                                    LogApp.Log4Net.WriteLog("vACD-vBOARD 03: Queue Confict - vACD Queue [ " + UC_Queue.QueueNow.GroupNumber + " ] Not found in vBoard Queues", LogApp.LogType.ERROR);
                                }

                            }
                            else
                            {
                                UC_Queue.UpdateQueueStats(null, true);
                            }

                        }
                        catch (Exception ex)
                        {
                            // The catch is per row, so one failing row does not stop the rest from
                            // updating.
                            LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Places this panel at the left edge at the given Y and shows or hides it; it does not
        /// touch the rows.
        /// </summary>
        public void ShowAllQueueUC(bool isShow, int AgentsLoggedIn_LocY)
        {
            try
            {
                this.Location = new Point(0, AgentsLoggedIn_LocY);
                this.Visible = isShow;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        //======================================================================
        //======================================================================
        private void Set_Scroll_Default(int controlsCount, int controlHeight, int controlMargin)
        {
            // Resets the thumb to the top of the track and the content to its top, records the
            // track limits and the snap step, and shows the thumb only when the rows are taller
            // than the panel.
            try
            {
                // Scroll Control
                lbl_ScrollTop.Location = new Point(lbl_ScrollTop.Location.X, lbl_ScrollBottom.Location.Y);
                fLP_QueueStats.AutoScrollPosition = new Point(0, 0);

                ScrollLocY_Start = lbl_ScrollBottom.Location.Y;
                // Bottom limit is the last Y at which the thumb still fits inside the track: (65 -
                // 20) + 26 = 71.
                ScrollLocY_Final = (lbl_ScrollBottom.Height - lbl_ScrollTop.Height) + ScrollLocY_Start;

                // Calculate the scroll height per element

                ScrollJump = controlHeight + controlMargin + controlMargin; ;
                // Integer division: a row of height 20 with margin 1 gives (20 + 1 + 1) / 4 = 5.
                ScrollJump /= 4;

                int ctrlSize = controlHeight * controlsCount;
                int ctrlMarginSize = controlMargin * controlsCount * 2;
                // Total row height, including top and bottom margins, minus the visible height.
                // With rows of 20 and margin 1 and a panel 66 high, 3 rows give 0 (no thumb) and 4
                // rows give 88 - 66 = 22.
                int scrollDif = (ctrlSize + ctrlMarginSize) - fLP_QueueStats.Height;
                ScrollRange = Math.Max(scrollDif, 0);

                if (scrollDif > 0)
                {
                    Show_Scroll(true);
                    fLP_QueueStats.VerticalScroll.Maximum = scrollDif;
                }
                else
                {
                    Show_Scroll(false);
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Keeps the enabled flag and the visibility of the two labels in step, so a hidden thumb
        /// also ignores the mouse.
        /// </summary>
        private void Show_Scroll(bool isShow)
        {
            try
            {
                Scroll_Enabled = isShow;

                lbl_ScrollBottom.Visible = isShow;
                lbl_ScrollTop.Visible = isShow;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        // Scroll Bar Control
        private void lbl_ScrollTop_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (Scroll_Enabled)
                {
                    // Screen coordinates are used because the thumb itself moves during the drag,
                    // which would shift any position measured relative to the label.
                    MouseY = System.Windows.Forms.Cursor.Position.Y;
                    MouseThumbDragging = true;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }

        }
        private void lbl_ScrollTop_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (Scroll_Enabled)
                {
                    // At most one drag step is handled per 50 ms; moves in between are skipped,
                    // and the next step covers the full distance since the last recorded MouseY.
                    if (DateTime.Now.Subtract(changeTime).TotalMilliseconds > 50)
                    {
                        int y = System.Windows.Forms.Cursor.Position.Y;
                        // The timer restarts even when no drag is active, so a plain hover also
                        // delays the next step.
                        changeTime = DateTime.Now;

                        if (MouseThumbDragging)
                        {
                            // Example: MouseY 300 and cursor at 288 give CurrentChange 12, MouseY
                            // becomes 288, and the thumb moves up 12.
                            if (y < MouseY)
                            {
                                CurrentChange = MouseY - y;
                                MouseY = y;
                                lbl_Scroll_Up_Click();
                            }
                            else if (y > MouseY)
                            {
                                CurrentChange = y - MouseY;
                                MouseY = y;
                                lbl_Scroll_Down_Click();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        private void lbl_ScrollTop_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (Scroll_Enabled)
                {
                    MouseThumbDragging = false;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        //======================================================================
        //======================================================================
        private void lbl_Scroll_Up_Click()
        {
            try
            {
                // Example: with the thumb at 40 and a change of 12, it moves to 28; from 30 it
                // would reach 18, which is past the top limit 26, so it is clamped to 26.
                int ScrollTopY = lbl_ScrollTop.Location.Y;

                if (ScrollTopY - CurrentChange > ScrollLocY_Start)
                {
                    lbl_ScrollTop.Location = new Point(lbl_ScrollTop.Location.X, ScrollTopY - CurrentChange);
                    Set_fLP_Position(lbl_ScrollTop.Location.Y);
                }
                else
                {
                    lbl_ScrollTop.Location = new Point(lbl_ScrollTop.Location.X, ScrollLocY_Start);
                    Set_fLP_Position(lbl_ScrollTop.Location.Y);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        private void lbl_Scroll_Down_Click()
        {
            try
            {
                int ScrollTopY = lbl_ScrollTop.Location.Y;

                // Mirror of the up case: the thumb stops at ScrollLocY_Final (71 with the designer
                // layout) instead of running past the end of the track.
                if (ScrollTopY + CurrentChange < ScrollLocY_Final)
                {
                    lbl_ScrollTop.Location = new Point(lbl_ScrollTop.Location.X, ScrollTopY + CurrentChange);
                    Set_fLP_Position(lbl_ScrollTop.Location.Y);
                }
                else
                {
                    lbl_ScrollTop.Location = new Point(lbl_ScrollTop.Location.X, ScrollLocY_Final);
                    Set_fLP_Position(lbl_ScrollTop.Location.Y);
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        private void Set_fLP_Position(int ScrollTopY)
        {
            try
            {
                // The content position is worked out from the thumb's final, clamped Y, not from
                // the raw mouse movement.
                Point point = Get_fLP_Position(ScrollTopY);

                if (!fLP_QueueStats.AutoScrollPosition.Equals(point))
                {
                    fLP_QueueStats.AutoScrollPosition = point;
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        private Point Get_fLP_Position(int ScrollTopY)
        {
            Point point = new Point(0, 0);

            try
            {
                int posY = 0;
                // Thumb offset from the top of the track, scaled from the thumb's travel to the
                // content's overflow and rounded down to a whole number of snap steps; the end of
                // the track shows the full overflow. Offsets of zero or less give 0.
                int posTemp = ScrollTopY - ScrollLocY_Start;
                int thumbTravel = ScrollLocY_Final - ScrollLocY_Start;

                if (posTemp > 0 && thumbTravel > 0)
                {
                    posTemp = posTemp * ScrollRange / thumbTravel;
                    posTemp = posTemp / ScrollJump;
                    posY = posTemp * ScrollJump;
                    if (ScrollTopY >= ScrollLocY_Final)
                    {
                        posY = ScrollRange;
                    }
                }

                point = new Point(0, posY);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }

            // On failure the (0, 0) point is returned, which scrolls to the top.
            return point;

        }

    }
}
