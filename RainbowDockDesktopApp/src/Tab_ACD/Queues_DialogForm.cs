/*
 * Shows one row per queue from an agent status, lets the agent switch rows on or off, and on save
 * sends every queue's availability in one message. The constructor stores the status and wraps its
 * AssociatedGroups in agentQueues_ToSet. It then builds one Queue_UserControl per queue and
 * listens for each row's click event. Each row edits its own copy of the queue, and
 * QueueStatusChanged copies the new IsAvailable onto the entry in agentQueues_ToSet with the same
 * QueueId. Save sends that collection with the agent extension and closes; both close buttons
 * close without sending anything.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JsonMessages;
using LogApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Properties;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class Queues_DialogForm : Form
    {
        public Collection<csAgentGroupInfo> agentQueues_ToSet;
        public AgentStatus Agent_Status = new AgentStatus();

        public Queues_DialogForm(AgentStatus status)
        {
            // Exceptions are logged and swallowed, so the dialog can still open with only some
            // rows, or none, if building a row fails.
            try
            {
                InitializeComponent();
                Agent_Status = status;
                // Collection<T> wraps the list it is given instead of copying it, so IsAvailable
                // changes made in QueueStatusChanged are also seen through
                // Agent_Status.AssociatedGroups.
                agentQueues_ToSet = new Collection<csAgentGroupInfo>(Agent_Status.AssociatedGroups);
                AddQueueRows(status);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #region - Set Size And Location -

        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                //https://stackoverflow.com/questions/20841871/how-do-i-center-one-form-within-another

                CenterToParent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion - Set Size And Location -

        #region AddQueueRows
        private void AddQueueRows(AgentStatus status)
        {
            try
            {
                List<Control> rowBoxes = new List<Control>();
                foreach (csAgentGroupInfo queue in status.AssociatedGroups)
                {
                    // The row receives CanSetGroups so it can ignore clicks when the agent may not
                    // change queues.
                    Queue_UserControl userControl = new Queue_UserControl(queue, status.CanSetGroups);
                    userControl.Dock = DockStyle.Top;
                    userControl.UC_QueueStatus_Click += QueueStatusChanged;

                    rowBoxes.Add(userControl);
                    Log4Net.WriteLog("Adding Control - Queue: " + queue.Name + ". IsAvailable: " + queue.IsAvailable.ToString(), LogType.INFORM);
                }
                // With DockStyle.Top, the control added last docks first and takes the top spot.
                // Reversing keeps the queue order on screen: for queues A, B, C the list becomes
                // C, B, A, A is added last and ends up at the top.
                rowBoxes.Reverse();
                panel_Queues.Controls.AddRange(rowBoxes.ToArray());
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion AddQueueRows

        #region QueueStatusChanged
        private void QueueStatusChanged(object sender, EventArgs e)
        {
            try
            {
                Queue_UserControl queue_UserControl = (Queue_UserControl)sender;

                // Matching is by QueueId rather than by reference because the row's QueueNow is a
                // copy. Every entry with that id is updated, and an id with no match changes
                // nothing.
                foreach (csAgentGroupInfo que in agentQueues_ToSet.Cast<csAgentGroupInfo>().Where(que => que.QueueId == queue_UserControl.QueueNow.QueueId))
                {
                    que.IsAvailable = queue_UserControl.QueueNow.IsAvailable;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion QueueStatusChanged

        #region Btn close  ---------------
        private void btn_cross_Click(object sender, EventArgs e)
        {
            try
            {
                Close(); // Dose not call clload
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion Btn close ---------------

        #region Btn save-----------
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                // The message carries every queue in agentQueues_ToSet, changed or not. If sending
                // throws, the catch logs it and the dialog stays open because Close is skipped.
                csSetAgentQueueAvailability csSet_AgentQueueAvailability = new csSetAgentQueueAvailability(Agent_Status.AgentExtension, agentQueues_ToSet);
                FormMain.controller.ACDTab_Controller.SendvACD_UpdateQueues_ActiveStatus(csSet_AgentQueueAvailability);

                Close(); // Dose not call clload
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion Btn save-----------

        #region Btn Close-----------

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                Close(); // Dose not call clload
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Btn Close-----------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The form has no border or title bar and no taskbar entry, so these buttons are the only
        /// ways this code offers to close it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Queues_DialogForm));
            this.btn_Close = new Button();
            this.lbl_AGENT_QUEUES = new Label();
            this.panel_Line01 = new Panel();
            this.panel_Queues = new Panel();
            this.btn_Save = new Button();
            this.Test01 = new Label();
            this.lbl_Queues_Img = new Label();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.BackgroundImage = Resources.Btn_Back_120_40_Blue;
            this.btn_Close.Cursor = Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.ForeColor = Color.White;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // lbl_AGENT_QUEUES
            // 
            this.lbl_AGENT_QUEUES.BackColor = Color.White;
            resources.ApplyResources(this.lbl_AGENT_QUEUES, "lbl_AGENT_QUEUES");
            this.lbl_AGENT_QUEUES.ForeColor = Color.FromArgb(27, 133, 224);
            this.lbl_AGENT_QUEUES.Name = "lbl_AGENT_QUEUES";
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = Color.FromArgb(215, 214, 214);
            this.panel_Line01.Name = "panel_Line01";
            // 
            // panel_Queues
            // 
            resources.ApplyResources(this.panel_Queues, "panel_Queues");
            this.panel_Queues.BackColor = Color.Transparent;
            this.panel_Queues.Name = "panel_Queues";
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.BackgroundImage = Resources.Btn_Back_120_40_Blue;
            this.btn_Save.Cursor = Cursors.Hand;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.ForeColor = Color.White;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new EventHandler(this.btn_save_Click);
            // 
            // Test01
            // 
            resources.ApplyResources(this.Test01, "Test01");
            this.Test01.Name = "Test01";
            // 
            // lbl_Queues_Img
            // 
            this.lbl_Queues_Img.BackColor = Color.White;
            this.lbl_Queues_Img.Cursor = Cursors.Hand;
            this.lbl_Queues_Img.Image = Resources.AgetQueues_Blue;
            resources.ApplyResources(this.lbl_Queues_Img, "lbl_Queues_Img");
            this.lbl_Queues_Img.Name = "lbl_Queues_Img";
            // 
            // Queues_DialogForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Test01);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.panel_Queues);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_AGENT_QUEUES);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.lbl_Queues_Img);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Queues_DialogForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Nothing in this class assigns components, so Dispose skips its branch and only
        /// base.Dispose runs.
        /// </summary>
        private IContainer components;
        private Button btn_Close;
        public Label lbl_AGENT_QUEUES;
        private Panel panel_Line01;
        private Label lbl_Queues_Img;
        private Panel panel_Queues;
        private Button btn_Save;
        private Label Test01;
    }
}
