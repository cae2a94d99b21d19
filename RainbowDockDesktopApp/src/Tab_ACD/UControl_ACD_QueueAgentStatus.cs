/*
 * Shows one queue row: the queue's abbreviation plus three counts (logged in, available and busy),
 * each in a label over a panel whose background image signals the value. The constructor keeps its
 * own csAgentGroupInfo built from the given queue; the list matches statistics to this row by its
 * GroupNumber. The row starts in the cleared state. UpdateQueueStats either reads three values
 * from a GroupItem through vACDConstants or uses "0" for all of them, then passes each string to
 * an Apply method that converts it, writes the text and picks the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using JsonMessages;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_ACD_QueueAgentStatus : UserControl
    {
        //======================================================================
        // Variables
        //======================================================================
        public csAgentGroupInfo QueueNow;

        //======================================================================
        // Initialize
        //======================================================================
        public UControl_ACD_QueueAgentStatus(csAgentGroupInfo _Queue)
        {
            try
            {
                InitializeComponent();

                // A new instance built from the given fields, so QueueNow is a separate object
                // from _Queue.
                QueueNow = new csAgentGroupInfo(_Queue.Name,
                                                _Queue.GroupNumber,
                                                _Queue.SkillLevel,
                                                _Queue.IsAvailable,
                                                _Queue.Color,
                                                _Queue.QueueAbr,
                                                _Queue.AgentId,
                                                _Queue.QueueId,
                                                _Queue.QueueType,
                                                _Queue.RoutingMethod);

                lbl_Queue_Abbr.Text = _Queue.QueueAbr;

                // Shows the cleared state right away, replacing the designer's sample numbers
                // before any statistics arrive.
                UpdateQueueStats(null, true);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// groupInfo is read only when isClearValues is false; callers that pass null use true, as
        /// the constructor does.
        /// </summary>
        public void UpdateQueueStats(GroupItem groupInfo, bool isClearValues)
        {
            try
            {
                string key_Total_Logged_In = "0";
                string key_Available = "0";
                string key_Busy = "0";

                if (!isClearValues)
                {
                    // Keys "10", "11" and "12" supply the logged-in, available and busy values
                    // respectively.
                    key_Total_Logged_In = vACDConstants.GetStatValue("10", groupInfo);
                    key_Available = vACDConstants.GetStatValue("11", groupInfo);
                    key_Busy = vACDConstants.GetStatValue("12", groupInfo);
                }

                ApplyLoggedIn_Value(key_Total_Logged_In);
                ApplyAvailable_Value(key_Available);
                // Busy also receives the logged-in value, because its colour depends on how the
                // two compare.
                ApplyBusy_Value(key_Busy, key_Total_Logged_In);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }


        //======================================================================
        // Private Methods
        //======================================================================
        private void ApplyLoggedIn_Value(string TotalLoggedIn)
        {
            try
            {
                int total = vACDConstants.GetStat_Int(TotalLoggedIn);

                lbl_LoggedIn_Value.Text = total.ToString();

                // Any positive logged-in count shows green; zero or less shows gray.
                if (total > 0)
                {
                    panel_LoggedIn_Back.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.AlertBG_Green;
                }
                else
                {
                    panel_LoggedIn_Back.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.AlertBG_Gray;
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }

        }
        private void ApplyAvailable_Value(string TotalAvailable)
        {
            try
            {
                int total = vACDConstants.GetStat_Int(TotalAvailable);

                lbl_Available_Value.Text = total.ToString();

                // Available uses blue when positive and maroon otherwise, so having no free agent
                // stands out.
                if (total > 0)
                {
                    panel_Available_Back.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.AlertBG_Blue;
                }
                else
                {
                    panel_Available_Back.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.AlertBG_Maroon;
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }

        }
        private void ApplyBusy_Value(string TotalBusy, string TotalLoggedIn)
        {
            try
            {
                int busy = vACDConstants.GetStat_Int(TotalBusy);
                int logIn = vACDConstants.GetStat_Int(TotalLoggedIn);

                lbl_Busy_Value.Text = busy.ToString();

                // Blue only when some agents are busy but not all of them. Example: with 5 logged
                // in, 3 busy shows blue, while 5 busy or 0 busy shows gray.
                if (busy > 0 && busy < logIn)
                {
                    panel_Busy_Back.BackgroundImage = Properties.Resources.AlertBG_Blue;
                }
                else
                {
                    panel_Busy_Back.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.AlertBG_Gray;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }

        }


        //======================================================================

    }
}
