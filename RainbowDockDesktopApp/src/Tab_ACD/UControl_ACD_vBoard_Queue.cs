/*
 * Shows one queue as a tile whose background and label colour mark it as selected or not, and
 * tracks how long its oldest call has waited. Clicks raise UC_Queue_Click, and a double-click also
 * asks the ACD tab controller for the queue's agent list. Set_LongestWaitingTime back-dates a
 * start time from a reported wait, and Get_LongestWaitingTime keeps counting from it between
 * updates. Every method logs errors instead of throwing them.
 */
using JsonMessages;
using LogApp;
using RainbowDockDesktopApp.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_ACD_vBoard_Queue : UserControl
    {
        /// <summary>
        /// The empty delegate means raising the event never fails for lack of subscribers.
        /// </summary>
        public event EventHandler UC_Queue_Click = delegate { };
        public csAgentGroupInfo QueueNow;
        private int TotalCallsWaiting_int = 0;
        private int LongestWaiting_Sec = 0;
        private DateTime CallStartTime = DateTime.Now;     // Used to measure the seconds during Life time Call

        public UControl_ACD_vBoard_Queue(csAgentGroupInfo _Queue)
        {
            try
            {
                InitializeComponent();
                // Builds the tile's own instance from the given queue's values instead of keeping
                // the caller's object.
                QueueNow = new csAgentGroupInfo(_Queue.Name, _Queue.GroupNumber, _Queue.SkillLevel, _Queue.IsAvailable, _Queue.Color,
                                                        _Queue.QueueAbr, _Queue.AgentId, _Queue.QueueId, _Queue.QueueType, _Queue.RoutingMethod);
                lbl_Queue_Abrv.Text = _Queue.QueueAbr;
                // Every tile starts in the unselected look.
                ChangeQueueStatus_GUI(false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void ChangeQueueStatus_GUI(bool isSelected)
        {
            try
            {
                if(isSelected == true){
                    this.BackgroundImage = Resources.vACD_Queue_Enabled;
                    lbl_Queue_Abrv.BackColor = Color.FromArgb(27, 133, 224);
                }
                else {
                    this.BackgroundImage = Resources.vACD_Queue_Disabled;
                    lbl_Queue_Abrv.BackColor = Color.FromArgb(128, 128, 128);
                }
            }
            catch (Exception ex)
            {
               Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void lbl_Queue_Abrv_Click(object sender, EventArgs e)
        {
            try
            {
                // The tile itself is passed as sender, so subscribers get the tile even when the
                // label was clicked.
                UC_Queue_Click(this, e);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void lbl_Queue_Abrv_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Subscribers see the click before the agent list is requested.
                lbl_Queue_Abrv_Click(this, e);
                FormMain.controller.ACDTab_Controller.Trigger_AgentsLists(QueueNow.GroupNumber);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void Set_LongestWaitingTime(string Duration_Sec, string _TotalCallsWaiting, bool isResetStartTime)
        {
            try
            {
                int tempUse = 0;
                // A count that is not a number keeps the previous count.
                if (int.TryParse(_TotalCallsWaiting, out tempUse))
                {
                    TotalCallsWaiting_int = tempUse;
                }

                int TempWaiting_Sec = 0;
                // A failed parse leaves zero, so a reset then sets the start time to now.
                int.TryParse(Duration_Sec, out TempWaiting_Sec);
                if (isResetStartTime)
                {
                    // For example, "30" sets the start to 30 seconds ago, so a read 10 seconds
                    // later gives 40.
                    CallStartTime = DateTime.Now.AddSeconds(-TempWaiting_Sec);
                    LongestWaiting_Sec = TempWaiting_Sec;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public int Get_LongestWaitingTime()
        {
            int Waiting_Final = 0;
            try
            {
                // With no calls waiting, the result is 0 and LongestWaiting_Sec is not updated.
                if (TotalCallsWaiting_int > 0)      // Calcular o tempo em espera da fila....
                {
                    // Convert.ToInt32 rounds the fractional seconds to the nearest whole number
                    // instead of truncating.
                    LongestWaiting_Sec = Convert.ToInt32(DateTime.Now.Subtract(CallStartTime).TotalSeconds);
                    if (LongestWaiting_Sec > 0)
                    {
                        Waiting_Final = LongestWaiting_Sec;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return Waiting_Final;
        }

    }
}
