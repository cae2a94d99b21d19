/*
 * Builds a borderless dialog that shows a list control of agents for each call queue, and lets the
 * user filter to one queue or show all of them. Load_Queues stores the latest status and agent
 * list under a lock. It then builds one UControl_QueueAgents per associated group, sorted by name,
 * puts a synthetic "All Queues" entry first in the drop-down, binds the combo box and fills the
 * flow panel from the current selection. Apply_CurrentQueuesLists updates the existing queue
 * controls in place with new agent states and never rebuilds them. Toggling the logged-out
 * checkbox reruns the full load, but picking a queue only changes which of the already-built
 * controls are shown. QueueInfo wraps a group for display in the combo box, and UControl_AgentInfo
 * draws one agent's LED and state text for one queue.
 */
using JsonMessages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD.AgentsLists
{
    public class AgentsLists_DialogForm : Form
    {
        /// <summary>
        /// Static, so the logged-out choice carries across instances of this dialog within the
        /// process; the constructor copies it into the checkbox.
        /// </summary>
        private static bool DisplayLoggedout = false;

        /// <summary>
        /// Serialises Load_Queues and Apply_CurrentQueuesLists so a full rebuild and an in-place
        /// refresh never interleave over controls_Queues.
        /// </summary>
        private readonly Object Locker = new Object();
        /// <summary>
        /// Last data passed in, kept so the checkbox handler can rebuild with the same status and
        /// agent states.
        /// </summary>
        private AgentStatus AgentStatus_Currrent;
        private List<csAgentStateMini> agentList_Mini_Currrent;

        /// <summary>
        /// Queue last shown. It survives rebuilds and is the fallback when Load_comboBox_Queues
        /// cannot match the requested number.
        /// </summary>
        private QueueInfo queueSelected;
        /// <summary>
        /// Drop-down source: the "All Queues" entry at index 0, followed by the real queues in name
        /// order.
        /// </summary>
        List<QueueInfo> QueueInfo_ForDropDown;

        /// <summary>
        /// Every built queue control, each tagged with its group number. Load_flp_Queues chooses
        /// from this list and never creates controls itself.
        /// </summary>
        List<UControl_QueueAgents> controls_Queues;

        private IContainer components = null;
        private CheckBox checkBox_DisplayLoggedout;
        public ComboBox comboBox_Queues;
        private Label lbl_Close;
        private FlowLayoutPanel fLP_Queues;
        public Label lbl_AGENT_STATUS;
        private Panel panel_Line01;
        private Label lbl_Close_Img;

        #region METHODS

        /// <summary>
        /// Holds the drop-down list. The combo box is bound to the list it carries, not to the
        /// BindingSource itself.
        /// </summary>
        BindingSource BindingSource_Queues = new BindingSource();

        public AgentsLists_DialogForm()
        {
            try
            {
                InitializeComponent();

                // Restores the process-wide choice that an earlier instance of the dialog may have
                // set.
                this.checkBox_DisplayLoggedout.Checked = DisplayLoggedout;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }


        /// <summary>
        /// Entry point for a full reload. SelectedQueueNum picks the queue to show, and "ALL" picks
        /// the combined view.
        /// </summary>
        public void Load_Queues(AgentStatus status, List<csAgentStateMini> agentList_Mini, string SelectedQueueNum)
        {
            try
            {
                lock (Locker)
                {
                    AgentStatus_Currrent = status;
                    agentList_Mini_Currrent = agentList_Mini;

                    // Must run first, because it produces QueueInfo_ForDropDown and
                    // controls_Queues, which the combo-box step reads.
                    Load_QueuesLists(status, agentList_Mini);

                    Load_comboBox_Queues(SelectedQueueNum);
                    
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        void Load_QueuesLists(AgentStatus status, List<csAgentStateMini> agentList_Mini)
        {
            try
            {
                // Shallow copy, so later adds or removals on the caller's list do not affect what
                // the controls were built from.
                List<csAgentStateMini> agentList_Mini_Copy = new List<csAgentStateMini>(agentList_Mini);


                // AssociatedGroups is enumerated without generics and cast item by item. An
                // element of another type throws here, before anything on screen has changed, and
                // the catch logs it.
                List<csAgentGroupInfo> csAgentGroupInfo_LIST = ((System.Collections.IEnumerable)status.AssociatedGroups).Cast<csAgentGroupInfo>().ToList();
                // Sorting by name fixes both the panel order and the drop-down order: groups
                // "Sales" and "Billing" appear as Billing, then Sales.
                var csAgentGroupInfo_ORDERED = csAgentGroupInfo_LIST.OrderBy(o => o.Name).ToList();


                // Empties the panel now; controls are added back only by Load_flp_Queues once the
                // selection is known.
                fLP_Queues.Controls.Clear();

                List<QueueInfo> QueueInfo_LIST = new List<QueueInfo>();
                List<UControl_QueueAgents> controls_WithINFO_Queues = new List<UControl_QueueAgents>();


                foreach (csAgentGroupInfo queueInfo in csAgentGroupInfo_ORDERED)
                {

                    QueueInfo queueInfo_CLASS = new QueueInfo(queueInfo);
                    QueueInfo_LIST.Add(queueInfo_CLASS);

                    UControl_QueueAgents control = new UControl_QueueAgents();
                    // Every control gets the same snapshot and the current logged-out setting, so
                    // a change to that setting needs a rebuild to take effect.
                    control.Apply_QueueInfo(queueInfo, agentList_Mini_Copy, DisplayLoggedout);
                    // The group number string stored here is what Load_flp_Queues compares with
                    // the selected entry's number.
                    control.Tag = queueInfo.GroupNumber;

                    control.Dock = DockStyle.Top;

                    controls_WithINFO_Queues.Add(control);

                    LogApp.Log4Net.WriteLog("AgentList: Adding Control - Queue: " + queueInfo.Name + ". QueueNumber: " + queueInfo.GroupNumber ?? "", LogApp.LogType.DEBUG);

                }


                QueueInfo_ForDropDown = new List<QueueInfo>();

                // Exists only in the drop-down. Its GroupNumber "ALL" is the value Load_flp_Queues
                // tests for, and it has no matching control in controls_Queues.
                csAgentGroupInfo csAgentGroupInfo_ALL = new csAgentGroupInfo("All Queues",
                                                   "ALL",
                                                   0,
                                                   false,
                                                   "ffffff",
                                                   "ALL",
                                                   0,
                                                   -1,
                                                   QueueTypes.ROUTING_POINT,
                                                   RoutingMethods.ORDERED_LIST);
                QueueInfo queueInfo_ALL = new QueueInfo(csAgentGroupInfo_ALL);
                QueueInfo_ForDropDown.Add(queueInfo_ALL);

                QueueInfo_ForDropDown.AddRange(QueueInfo_LIST);

                // Resizes to the main form each time the lists are rebuilt.
                SetSize();

                if (controls_Queues != null)
                {
                    foreach (UControl_QueueAgents oldControl in controls_Queues)
                    {
                        oldControl.Dispose();
                    }
                }
                // Assigned only after the loop completes, so an exception while building leaves
                // both the previous controls list and the previous drop-down list in place.
                controls_Queues = new List<UControl_QueueAgents>(controls_WithINFO_Queues);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }


        /// <summary>
        /// Refreshes state only: queues added or removed since the last Load_Queues do not appear.
        /// Before any load, the call does nothing and the new list is not stored.
        /// </summary>
        public void Apply_CurrentQueuesLists(List<csAgentStateMini> agentList_Mini)
        {
            try
            {
                lock (Locker)
                {
                    if (controls_Queues != null && controls_Queues.Count > 0)
                    {
                        // Stored so that a later rebuild triggered by the checkbox uses the newest
                        // states.
                        agentList_Mini_Currrent = agentList_Mini;

                        foreach (UControl_QueueAgents control in controls_Queues)
                        {
                            control.Set_Queue_AgentsInfo(agentList_Mini);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }


        void Load_comboBox_Queues(string SelectedQueueNum)
        {
            try
            {
                if (QueueInfo_ForDropDown != null)
                {
                    // Detaches the old list before attaching the new one, so the items, including
                    // the designer's placeholder, are rebuilt from QueueInfo_ForDropDown.
                    comboBox_Queues.DataSource = null;
                    BindingSource_Queues.DataSource = QueueInfo_ForDropDown;
                    comboBox_Queues.DataSource = BindingSource_Queues.DataSource;

                    // "ALL" matches the synthetic entry. A number that matches nothing leaves
                    // queueSelected unchanged.
                    QueueInfo selectedQueue = QueueInfo_ForDropDown.FirstOrDefault(q => q.GetQueueNum() == SelectedQueueNum);

                    if (selectedQueue == null)
                    {
                        LogApp.Log4Net.WriteLog("Agent Lists: SelectedQueueNum not found.", LogApp.LogType.DEBUG);
                    }
                    else
                    {
                        queueSelected = selectedQueue;
                    }

                    // Selection order: the matched queue, else the new entry with the number that
                    // queueSelected already holds, else "All Queues" at index 0. On a first load with an unknown
                    // number, queueSelected is null, so All Queues is chosen.
                    QueueInfo q_SelectedItem = QueueInfo_ForDropDown[0];
                    if (queueSelected != null)
                    {
                        string prevNum = queueSelected.GetQueueNum();
                        q_SelectedItem = QueueInfo_ForDropDown.FirstOrDefault(q => q.GetQueueNum() == prevNum) ?? q_SelectedItem;
                    }
                    comboBox_Queues.SelectedItem = q_SelectedItem;

                    // Setting SelectedItem from code does not raise SelectionChangeCommitted, so
                    // the panel is filled explicitly here.
                    Load_flp_Queues();

                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        void Load_flp_Queues()
        {
            try
            {

                // The combo box shows QueueInfo.ToString, which is the group name.
                QueueInfo q = (QueueInfo)comboBox_Queues.SelectedItem;
                string QNum = q.GetQueueNum();


                // Starts with every control, which is the result for the "ALL" view.
                List<UControl_QueueAgents> controls = new List<UControl_QueueAgents>(controls_Queues);

                if (QNum != "ALL")
                {

                    controls.Clear();
                    // Looks up the control by the Tag set in Load_QueuesLists.
                    UControl_QueueAgents selectedQueue = controls_Queues.FirstOrDefault(Q => (string)Q.Tag == QNum);
                    controls.Add(selectedQueue);
                    
                }

                // Clear removes the controls from the panel without disposing them, so they can be
                // shown again for a later selection.
                fLP_Queues.Controls.Clear();
                fLP_Queues.Controls.AddRange(controls.ToArray());

                // Recorded so that the checkbox rebuild and later reloads come back to this queue.
                queueSelected = q;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        #endregion




        /// <summary>
        /// Raised only when the user picks an item, so the selection set from code in
        /// Load_comboBox_Queues never causes a second fill.
        /// </summary>
        private void comboBox_Queues_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                Load_flp_Queues();

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        private void checkBox_DisplayLoggedout_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Updates the static field so that future instances of the dialog start with the
                // same choice.
                DisplayLoggedout = this.checkBox_DisplayLoggedout.Checked;

                string qNUM = queueSelected.GetQueueNum();

                // Needs a full rebuild with the stored data, because the filter is applied when
                // each queue control is created.
                Load_Queues(AgentStatus_Currrent, agentList_Mini_Currrent, qNUM);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Has an event-handler signature so it can be attached to another object's event; it
        /// resizes to the main form and then centres on the parent.
        /// </summary>
        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                SetSize();
                CenterToParent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        private void SetSize()
        {
            try
            {
                // Heights follow the main form. With a main form 800 high, the dialog is 740 and
                // the panel 560, and the Close label's Y is 125 + 560 + 10 = 695, just under the
                // panel.
                int MainForm_height = FormMain.controller.formMain.Height - 60;
                int fLP_Queues_height = MainForm_height - 180;
                int lbl_Close_locY = fLP_Queues.Location.Y + fLP_Queues_height + 10;


                this.lbl_Close.Location = new Point(lbl_Close.Location.X, lbl_Close_locY);
                this.fLP_Queues.Height = fLP_Queues_height;

                this.Height = MainForm_height;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Handles both the "Close" text label and the small close image.
        /// </summary>
        private void lbl_Close_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout set in code. The placeholder combo item and the sizes here are replaced or
        /// adjusted once data is loaded and SetSize runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_DisplayLoggedout = new CheckBox();
            this.comboBox_Queues = new ComboBox();
            this.lbl_Close = new Label();
            this.fLP_Queues = new FlowLayoutPanel();
            this.lbl_AGENT_STATUS = new Label();
            this.panel_Line01 = new Panel();
            this.lbl_Close_Img = new Label();
            this.SuspendLayout();
            // 
            // checkBox_DisplayLoggedout
            // 
            this.checkBox_DisplayLoggedout.AutoSize = true;
            this.checkBox_DisplayLoggedout.Cursor = Cursors.Hand;
            this.checkBox_DisplayLoggedout.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.checkBox_DisplayLoggedout.ImeMode = ImeMode.NoControl;
            this.checkBox_DisplayLoggedout.Location = new Point(20, 65);
            this.checkBox_DisplayLoggedout.Name = "checkBox_DisplayLoggedout";
            this.checkBox_DisplayLoggedout.Size = new Size(133, 21);
            this.checkBox_DisplayLoggedout.TabIndex = 3;
            this.checkBox_DisplayLoggedout.Text = "Display Logged out";
            this.checkBox_DisplayLoggedout.UseVisualStyleBackColor = true;
            this.checkBox_DisplayLoggedout.CheckedChanged += new EventHandler(this.checkBox_DisplayLoggedout_CheckedChanged);
            // 
            // comboBox_Queues
            // 
            this.comboBox_Queues.Cursor = Cursors.Hand;
            this.comboBox_Queues.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Queues.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.comboBox_Queues.ForeColor = Color.FromArgb(94, 94, 94);
            this.comboBox_Queues.FormattingEnabled = true;
            this.comboBox_Queues.Items.AddRange(new object[] { "I'm on my lunch break " });
            this.comboBox_Queues.Location = new Point(20, 92);
            this.comboBox_Queues.Name = "comboBox_Queues";
            this.comboBox_Queues.Size = new Size(250, 27);
            this.comboBox_Queues.TabIndex = 121;
            this.comboBox_Queues.SelectionChangeCommitted += new EventHandler(this.comboBox_Queues_SelectionChangeCommitted);
            // 
            // lbl_Close
            // 
            this.lbl_Close.Cursor = Cursors.Hand;
            this.lbl_Close.ForeColor = Color.White;
            this.lbl_Close.Image = RainbowDockDesktopApp.Properties.Resources.Btn_Back_250_30_Blue;
            this.lbl_Close.ImeMode = ImeMode.NoControl;
            this.lbl_Close.Location = new Point(20, 585);
            this.lbl_Close.Name = "lbl_Close";
            this.lbl_Close.Size = new Size(250, 30);
            this.lbl_Close.TabIndex = 122;
            this.lbl_Close.Text = "Close";
            this.lbl_Close.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Close.Click += new EventHandler(this.lbl_Close_Click);
            // 
            // fLP_Queues
            // 
            this.fLP_Queues.AutoScroll = true;
            this.fLP_Queues.Location = new Point(20, 125);
            this.fLP_Queues.Name = "fLP_Queues";
            this.fLP_Queues.Size = new Size(250, 450);
            this.fLP_Queues.TabIndex = 126;
            // 
            // lbl_AGENT_STATUS
            // 
            this.lbl_AGENT_STATUS.BackColor = Color.White;
            this.lbl_AGENT_STATUS.Font = new Font("Open Sans", 23F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_AGENT_STATUS.ForeColor = Color.FromArgb(27, 133, 224);
            this.lbl_AGENT_STATUS.ImeMode = ImeMode.NoControl;
            this.lbl_AGENT_STATUS.Location = new Point(40, 10);
            this.lbl_AGENT_STATUS.Margin = new Padding(0);
            this.lbl_AGENT_STATUS.Name = "lbl_AGENT_STATUS";
            this.lbl_AGENT_STATUS.Size = new Size(210, 40);
            this.lbl_AGENT_STATUS.TabIndex = 128;
            this.lbl_AGENT_STATUS.Text = "AGENT STATUS";
            this.lbl_AGENT_STATUS.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_Line01
            // 
            this.panel_Line01.AutoScroll = true;
            this.panel_Line01.BackColor = Color.FromArgb(215, 214, 214);
            this.panel_Line01.Location = new Point(103, 52);
            this.panel_Line01.Margin = new Padding(0);
            this.panel_Line01.Name = "panel_Line01";
            this.panel_Line01.Size = new Size(70, 1);
            this.panel_Line01.TabIndex = 127;
            // 
            // lbl_Close_Img
            // 
            this.lbl_Close_Img.BackColor = Color.White;
            this.lbl_Close_Img.Cursor = Cursors.Hand;
            this.lbl_Close_Img.Image = RainbowDockDesktopApp.Properties.Resources.Close;
            this.lbl_Close_Img.ImeMode = ImeMode.NoControl;
            this.lbl_Close_Img.Location = new Point(264, 10);
            this.lbl_Close_Img.Margin = new Padding(0);
            this.lbl_Close_Img.Name = "lbl_Close_Img";
            this.lbl_Close_Img.Size = new Size(16, 16);
            this.lbl_Close_Img.TabIndex = 129;
            this.lbl_Close_Img.Click += new EventHandler(this.lbl_Close_Click);
            // 
            // AgentsLists_DialogForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(290, 630);
            this.Controls.Add(this.lbl_Close_Img);
            this.Controls.Add(this.lbl_AGENT_STATUS);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.fLP_Queues);
            this.Controls.Add(this.lbl_Close);
            this.Controls.Add(this.comboBox_Queues);
            this.Controls.Add(this.checkBox_DisplayLoggedout);
            this.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.Name = "AgentsLists_DialogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AgentsLists_DialogForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }


    /// <summary>
    /// Wraps a group for the combo box: ToString supplies the shown name, and GetQueueNum supplies
    /// the key used for matching.
    /// </summary>
    public class QueueInfo
    {
        csAgentGroupInfo queue;

        public QueueInfo(csAgentGroupInfo _queue)
        {
            try
            {
                queue = _queue;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// With no wrapped group, the dereference throws, the catch logs it and "" is returned.
        /// </summary>
        public string GetQueueNum()
        {
            string QNum = "";
            try
            {
                QNum = queue.GroupNumber;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return QNum;
        }

        public override string ToString()
        {
            // "***" is shown for an entry that wraps no group.
            string info = "***";
            try
            {
                if (queue != null)
                {
                    info = queue.Name;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return info;
        }
    }

    /// <summary>
    /// One agent row for one queue: extension and name on the top line, with the state text and a
    /// coloured LED below.
    /// </summary>
    public class UControl_AgentInfo : UserControl
    {
        csAgentGroupInfo QueueInfo;

        csAgentStateMini stateMini;

        /// <summary>
        /// Starts as "Logged out" via the constructor. Set_AgentState passes the previous value,
        /// together with the raw state, to vACDConstants.GetAgentState.
        /// </summary>
        string CurrentState = string.Empty; // "Logged out", "Unavailable", "Available"

        private IContainer components = null;
        private PictureBox picBox_Led;
        private Label lbl_Info;
        private Label lbl_Status;

        public UControl_AgentInfo()
        {
            try
            {
                InitializeComponent();
                this.CurrentState = "Logged out";
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Must be called before Set_AgentState, which reads the stored queue's group number.
        /// </summary>
        public void Apply_AgentInfo(csAgentStateMini agentStateMini, csAgentGroupInfo queue_Info)
        {
            try
            {
                this.QueueInfo = queue_Info;
                this.stateMini = agentStateMini;

                // Ext 205 with Name "Desk A" gives "205  Desk A", with two spaces between them.
                string info = agentStateMini.Ext + "  " + agentStateMini.Name;
                this.lbl_Info.Text = info;

                Set_AgentState(agentStateMini);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        public void Set_AgentState(csAgentStateMini agentStateMini)
        {
            try
            {
                string CurrentQNum = this.QueueInfo.GroupNumber;

                // The agent's entry for this queue, found by group number; availability is judged
                // per queue, not overall.
                csAgentGroupInfoMini a_Group = agentStateMini.Groups.FirstOrDefault(Q => Q.Group == CurrentQNum);

                // An agent not available in this queue is shown as Logged out, whatever its call
                // state.
                if (a_Group.IsAvailable != true)
                {
                    CurrentState = "Logged out";
                }
                else
                {
                    // The resulting string drives both the label text and the choice of LED below.
                    CurrentState = vACDConstants.GetAgentState(agentStateMini.State, CurrentState);
                }


                string lblInfo = this.CurrentState;

                // LED colours: grey for logged out, green for available, yellow for unavailable,
                // held or occupied, red for ringing, connected or off hook, and blue for wrap-up.
                // Any other string keeps the previous image, while the label still shows the new
                // text.
                if (CurrentState == "Logged out")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Grey_16;
                }
                else if (CurrentState == "Unavailable")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Yellow_16;
                }
                else if (CurrentState == "Available")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Green_16;
                }
                else if (CurrentState == "Ringing In (ACD)" ||
                         CurrentState == "Ringing Callback" ||
                         CurrentState == "Ringing Scheduled" ||
                         CurrentState == "Ringing Contact" ||
                         CurrentState == "Ringing Abandoned" ||
                         CurrentState == "Ringing In (Private)" ||
                         CurrentState == "Ringing Out (Private)")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Red_16;
                }
                else if (CurrentState == "Connected (ACD)" ||
                         CurrentState == "Connected Callback" ||
                         CurrentState == "Connected Scheduled" ||
                         CurrentState == "Connected Contact" ||
                         CurrentState == "Connected Abandoned" ||
                         CurrentState == "Connected (Private)")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Red_16;
                }
                else if (CurrentState == "Wrap-up")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Blue_16;
                }
                else if (CurrentState == "Off Hook")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Red_16;
                }
                else if (CurrentState == "Held" ||
                         CurrentState == "Held Callback" ||
                         CurrentState == "Held Outbound")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Yellow_16;
                }
                else if (CurrentState == "Occupied")
                {
                    this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Yellow_16;
                }

                this.lbl_Status.Text = lblInfo;

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout set in code. The sample text and the yellow LED shown here are replaced by
        /// Apply_AgentInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Info = new Label();
            this.lbl_Status = new Label();
            this.picBox_Led = new PictureBox();
            ((ISupportInitialize)(this.picBox_Led)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoEllipsis = true;
            this.lbl_Info.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_Info.Location = new Point(21, 0);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new Size(205, 20);
            this.lbl_Info.TabIndex = 1;
            this.lbl_Info.Text = "100 Sample Agent";
            // 
            // lbl_Status
            // 
            this.lbl_Status.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_Status.ForeColor = Color.Gray;
            this.lbl_Status.Location = new Point(21, 18);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new Size(180, 16);
            this.lbl_Status.TabIndex = 2;
            this.lbl_Status.Text = "Unavailable";
            // 
            // picBox_Led
            // 
            this.picBox_Led.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.LedA_Yellow_16;
            this.picBox_Led.BackgroundImageLayout = ImageLayout.Zoom;
            this.picBox_Led.Location = new Point(1, 3);
            this.picBox_Led.Name = "picBox_Led";
            this.picBox_Led.Size = new Size(14, 14);
            this.picBox_Led.TabIndex = 0;
            this.picBox_Led.TabStop = false;
            // 
            // UControl_AgentInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.picBox_Led);
            this.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "UControl_AgentInfo";
            this.Size = new Size(230, 40);
            ((ISupportInitialize)(this.picBox_Led)).EndInit();
            this.ResumeLayout(false);
        }


    }
}
