/*
 * Shows one checkbox-style row for a queue: a status label with a checked or unchecked image, next
 * to the queue name, which is greyed out when the queue is unavailable. The constructor copies the
 * given queue into QueueNow, so clicks change the copy and not the caller's object. When
 * CanSetGroups allows it, a click on the status label flips QueueNow.IsAvailable, redraws the row,
 * and raises UC_QueueStatus_Click. The row itself is the sender, so the listener can read the new
 * state from QueueNow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JsonMessages;
using LogApp;
using RainbowDockDesktopApp.Properties;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class Queue_UserControl : UserControl
    {
        /// <summary>
        /// Starting with an empty delegate means the event can be raised without a null check, even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler UC_QueueStatus_Click = delegate { };

        public csAgentGroupInfo QueueNow;
        public bool CanSetGroups;
        public Queue_UserControl(csAgentGroupInfo Queue, bool _CanSetGroups)
        {
            try
            {
                InitializeComponent();

                this.CanSetGroups = _CanSetGroups;

                // Every field is passed to a new instance, so toggling IsAvailable on QueueNow
                // leaves the Queue argument unchanged.
                QueueNow = new csAgentGroupInfo(Queue.Name, Queue.GroupNumber, Queue.SkillLevel, Queue.IsAvailable, Queue.Color, Queue.QueueAbr, Queue.AgentId, Queue.QueueId, Queue.QueueType, Queue.RoutingMethod);
                this.lbl_QueueName.Text = Queue.Name;
                ChangeQueueStatus_GUI(Queue);
                if (_CanSetGroups)
                {
                    this.lbl_QueueStatus.Cursor = Cursors.Hand;
                }
                else
                {
                    this.lbl_QueueStatus.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #region ctl - Click
        private void lbl_QueueStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // When the agent may not set groups, the click only writes a log line: the state,
                // the image and the event all stay as they are.
                if (this.CanSetGroups)
                {
                    QueueNow.IsAvailable = !QueueNow.IsAvailable;
                    ChangeQueueStatus_GUI(QueueNow);
                    // This is raised after the redraw, so a listener that reads
                    // QueueNow.IsAvailable sees the value already flipped.
                    UC_QueueStatus_Click(this, e);
                }
                else
                {
                    Log4Net.WriteLog("Agent cannot change the group availibility. CanSetGroups: [ " + this.CanSetGroups.ToString() + " ]", LogType.INFORM);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion ctl - Click

        #region ChangeQueueStatus_GUI
        /// <summary>
        /// The image and the name colour both follow IsAvailable: the blue checked box with grey
        /// text when true, the white unchecked box with light grey text when false.
        /// </summary>
        private void ChangeQueueStatus_GUI(csAgentGroupInfo _Queue)
        {
            try
            {
                if(_Queue.IsAvailable)
                {
                    this.lbl_QueueStatus.Image = Resources.Checkbox_Blue_Checked;
                    this.lbl_QueueName.ForeColor = Color.FromArgb(94, 94, 94);
                }
                else
                {
                    this.lbl_QueueStatus.Image = Resources.Checkbox_White_UnChecked;
                    this.lbl_QueueName.ForeColor = Color.LightGray;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion ChangeQueueStatus_GUI

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl_QueueName = new Label();
            this.lbl_QueueStatus = new Label();
            this.SuspendLayout();
            // 
            // lbl_QueueName
            // 
            this.lbl_QueueName.AutoSize = true;
            this.lbl_QueueName.Font = new Font("Open Sans", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_QueueName.Location = new Point(42, 6);
            this.lbl_QueueName.Margin = new Padding(0);
            this.lbl_QueueName.Name = "lbl_QueueName";
            this.lbl_QueueName.Size = new Size(38, 18);
            this.lbl_QueueName.TabIndex = 4;
            this.lbl_QueueName.Text = "Sales";
            // 
            // lbl_QueueStatus
            // 
            this.lbl_QueueStatus.Cursor = Cursors.Hand;
            this.lbl_QueueStatus.Image = Resources.Checkbox_Blue_Checked;
            this.lbl_QueueStatus.Location = new Point(13, 0);
            this.lbl_QueueStatus.Margin = new Padding(0);
            this.lbl_QueueStatus.Name = "lbl_QueueStatus";
            this.lbl_QueueStatus.Size = new Size(30, 30);
            this.lbl_QueueStatus.TabIndex = 5;
            this.lbl_QueueStatus.Click += new EventHandler(this.lbl_QueueStatus_Click);
            // 
            // Queue_UserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbl_QueueStatus);
            this.Controls.Add(this.lbl_QueueName);
            this.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.FromArgb(94, 94, 94);
            this.Name = "Queue_UserControl";
            this.Size = new Size(250, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// components is never assigned in this class, so Dispose only reaches base.Dispose.
        /// </summary>
        private IContainer components;
        private Label lbl_QueueStatus;
        private Label lbl_QueueName;
    }
}
