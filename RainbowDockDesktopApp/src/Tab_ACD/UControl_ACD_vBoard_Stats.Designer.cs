namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_ACD_vBoard_Stats
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControl_ACD_vBoard_Stats));
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.panel_QueueScroll = new System.Windows.Forms.Panel();
            this.lbl_Scroll_Right = new System.Windows.Forms.Label();
            this.lbl_Scroll_Left = new System.Windows.Forms.Label();
            this.fLP_QueuesBar = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_vBoardStats = new System.Windows.Forms.Panel();
            this.uControl_ACD_AllQueues1 = new RainbowDockDesktopApp.Tab_ACD.UControl_ACD_AllQueues();
            this.panel_AgentsBusy_Back = new System.Windows.Forms.Panel();
            this.lbl_Stat_AgentsBusy = new System.Windows.Forms.Label();
            this.lbl_AgentsBusy_Value = new System.Windows.Forms.Label();
            this.panel_ServiceLevel_Back = new System.Windows.Forms.Panel();
            this.lbl_Stat_ServiceLevel = new System.Windows.Forms.Label();
            this.lbl_ServiceLevel_Value = new System.Windows.Forms.Label();
            this.panel_AgentsAvailable_Back = new System.Windows.Forms.Panel();
            this.lbl_Stat_AgentsAvailable = new System.Windows.Forms.Label();
            this.lbl_AgentsAvailable_Value = new System.Windows.Forms.Label();
            this.panel_LongestWaiting_Back = new System.Windows.Forms.Panel();
            this.lbl_Stat_LongestWaiting = new System.Windows.Forms.Label();
            this.lbl_LongestWaiting_Value = new System.Windows.Forms.Label();
            this.panel_AgentsLoggedIn_Back = new System.Windows.Forms.Panel();
            this.lbl_Stat_AgentsLoggedIn = new System.Windows.Forms.Label();
            this.lbl_AgentsLoggedIn_Value = new System.Windows.Forms.Label();
            this.panel_CallsAbandoned_Back = new System.Windows.Forms.Panel();
            this.lbl_Stat_CallsAbandoned = new System.Windows.Forms.Label();
            this.lbl_CallsAbandoned_Value = new System.Windows.Forms.Label();
            this.panel_CallsWaiting_Back = new System.Windows.Forms.Panel();
            this.lbl_CallsWaiting_Value = new System.Windows.Forms.Label();
            this.lbl_Stat_CallsWaiting = new System.Windows.Forms.Label();
            this.panel_QueueScroll.SuspendLayout();
            this.panel_vBoardStats.SuspendLayout();
            this.panel_AgentsBusy_Back.SuspendLayout();
            this.panel_ServiceLevel_Back.SuspendLayout();
            this.panel_AgentsAvailable_Back.SuspendLayout();
            this.panel_LongestWaiting_Back.SuspendLayout();
            this.panel_AgentsLoggedIn_Back.SuspendLayout();
            this.panel_CallsAbandoned_Back.SuspendLayout();
            this.panel_CallsWaiting_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.panel_Line01.Name = "panel_Line01";
            // 
            // panel_QueueScroll
            // 
            this.panel_QueueScroll.Controls.Add(this.lbl_Scroll_Right);
            this.panel_QueueScroll.Controls.Add(this.lbl_Scroll_Left);
            this.panel_QueueScroll.Controls.Add(this.fLP_QueuesBar);
            resources.ApplyResources(this.panel_QueueScroll, "panel_QueueScroll");
            this.panel_QueueScroll.Name = "panel_QueueScroll";
            // 
            // lbl_Scroll_Right
            // 
            this.lbl_Scroll_Right.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Scroll_Right.Image = global::RainbowDockDesktopApp.Properties.Resources.Arrow_right;
            resources.ApplyResources(this.lbl_Scroll_Right, "lbl_Scroll_Right");
            this.lbl_Scroll_Right.Name = "lbl_Scroll_Right";
            this.lbl_Scroll_Right.Click += new System.EventHandler(this.lbl_Scroll_Right_Click);
            // 
            // lbl_Scroll_Left
            // 
            this.lbl_Scroll_Left.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Scroll_Left.Image = global::RainbowDockDesktopApp.Properties.Resources.Arrow_left;
            resources.ApplyResources(this.lbl_Scroll_Left, "lbl_Scroll_Left");
            this.lbl_Scroll_Left.Name = "lbl_Scroll_Left";
            this.lbl_Scroll_Left.Click += new System.EventHandler(this.lbl_Scroll_Left_Click);
            // 
            // fLP_QueuesBar
            // 
            resources.ApplyResources(this.fLP_QueuesBar, "fLP_QueuesBar");
            this.fLP_QueuesBar.Name = "fLP_QueuesBar";
            // 
            // panel_vBoardStats
            // 
            this.panel_vBoardStats.Controls.Add(this.uControl_ACD_AllQueues1);
            this.panel_vBoardStats.Controls.Add(this.panel_AgentsBusy_Back);
            this.panel_vBoardStats.Controls.Add(this.panel_ServiceLevel_Back);
            this.panel_vBoardStats.Controls.Add(this.panel_AgentsAvailable_Back);
            this.panel_vBoardStats.Controls.Add(this.panel_LongestWaiting_Back);
            this.panel_vBoardStats.Controls.Add(this.panel_AgentsLoggedIn_Back);
            this.panel_vBoardStats.Controls.Add(this.panel_CallsAbandoned_Back);
            this.panel_vBoardStats.Controls.Add(this.panel_CallsWaiting_Back);
            resources.ApplyResources(this.panel_vBoardStats, "panel_vBoardStats");
            this.panel_vBoardStats.Name = "panel_vBoardStats";
            // 
            // uControl_ACD_AllQueues1
            // 
            this.uControl_ACD_AllQueues1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uControl_ACD_AllQueues1, "uControl_ACD_AllQueues1");
            this.uControl_ACD_AllQueues1.Name = "uControl_ACD_AllQueues1";
            // 
            // panel_AgentsBusy_Back
            // 
            resources.ApplyResources(this.panel_AgentsBusy_Back, "panel_AgentsBusy_Back");
            this.panel_AgentsBusy_Back.Controls.Add(this.lbl_Stat_AgentsBusy);
            this.panel_AgentsBusy_Back.Controls.Add(this.lbl_AgentsBusy_Value);
            this.panel_AgentsBusy_Back.Name = "panel_AgentsBusy_Back";
            // 
            // lbl_Stat_AgentsBusy
            // 
            this.lbl_Stat_AgentsBusy.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_AgentsBusy, "lbl_Stat_AgentsBusy");
            this.lbl_Stat_AgentsBusy.Name = "lbl_Stat_AgentsBusy";
            // 
            // lbl_AgentsBusy_Value
            // 
            this.lbl_AgentsBusy_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_AgentsBusy_Value, "lbl_AgentsBusy_Value");
            this.lbl_AgentsBusy_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_AgentsBusy_Value.Name = "lbl_AgentsBusy_Value";
            // 
            // panel_ServiceLevel_Back
            // 
            this.panel_ServiceLevel_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_128_73_Grey;
            this.panel_ServiceLevel_Back.Controls.Add(this.lbl_Stat_ServiceLevel);
            this.panel_ServiceLevel_Back.Controls.Add(this.lbl_ServiceLevel_Value);
            resources.ApplyResources(this.panel_ServiceLevel_Back, "panel_ServiceLevel_Back");
            this.panel_ServiceLevel_Back.Name = "panel_ServiceLevel_Back";
            // 
            // lbl_Stat_ServiceLevel
            // 
            this.lbl_Stat_ServiceLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_ServiceLevel, "lbl_Stat_ServiceLevel");
            this.lbl_Stat_ServiceLevel.Name = "lbl_Stat_ServiceLevel";
            // 
            // lbl_ServiceLevel_Value
            // 
            this.lbl_ServiceLevel_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_ServiceLevel_Value, "lbl_ServiceLevel_Value");
            this.lbl_ServiceLevel_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_ServiceLevel_Value.Name = "lbl_ServiceLevel_Value";
            // 
            // panel_AgentsAvailable_Back
            // 
            resources.ApplyResources(this.panel_AgentsAvailable_Back, "panel_AgentsAvailable_Back");
            this.panel_AgentsAvailable_Back.Controls.Add(this.lbl_Stat_AgentsAvailable);
            this.panel_AgentsAvailable_Back.Controls.Add(this.lbl_AgentsAvailable_Value);
            this.panel_AgentsAvailable_Back.Name = "panel_AgentsAvailable_Back";
            // 
            // lbl_Stat_AgentsAvailable
            // 
            this.lbl_Stat_AgentsAvailable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_AgentsAvailable, "lbl_Stat_AgentsAvailable");
            this.lbl_Stat_AgentsAvailable.Name = "lbl_Stat_AgentsAvailable";
            // 
            // lbl_AgentsAvailable_Value
            // 
            this.lbl_AgentsAvailable_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_AgentsAvailable_Value, "lbl_AgentsAvailable_Value");
            this.lbl_AgentsAvailable_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_AgentsAvailable_Value.Name = "lbl_AgentsAvailable_Value";
            // 
            // panel_LongestWaiting_Back
            // 
            this.panel_LongestWaiting_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_128_73_Grey;
            this.panel_LongestWaiting_Back.Controls.Add(this.lbl_Stat_LongestWaiting);
            this.panel_LongestWaiting_Back.Controls.Add(this.lbl_LongestWaiting_Value);
            resources.ApplyResources(this.panel_LongestWaiting_Back, "panel_LongestWaiting_Back");
            this.panel_LongestWaiting_Back.Name = "panel_LongestWaiting_Back";
            // 
            // lbl_Stat_LongestWaiting
            // 
            this.lbl_Stat_LongestWaiting.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_LongestWaiting, "lbl_Stat_LongestWaiting");
            this.lbl_Stat_LongestWaiting.Name = "lbl_Stat_LongestWaiting";
            // 
            // lbl_LongestWaiting_Value
            // 
            this.lbl_LongestWaiting_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_LongestWaiting_Value, "lbl_LongestWaiting_Value");
            this.lbl_LongestWaiting_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_LongestWaiting_Value.Name = "lbl_LongestWaiting_Value";
            // 
            // panel_AgentsLoggedIn_Back
            // 
            resources.ApplyResources(this.panel_AgentsLoggedIn_Back, "panel_AgentsLoggedIn_Back");
            this.panel_AgentsLoggedIn_Back.Controls.Add(this.lbl_Stat_AgentsLoggedIn);
            this.panel_AgentsLoggedIn_Back.Controls.Add(this.lbl_AgentsLoggedIn_Value);
            this.panel_AgentsLoggedIn_Back.Name = "panel_AgentsLoggedIn_Back";
            // 
            // lbl_Stat_AgentsLoggedIn
            // 
            this.lbl_Stat_AgentsLoggedIn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_AgentsLoggedIn, "lbl_Stat_AgentsLoggedIn");
            this.lbl_Stat_AgentsLoggedIn.Name = "lbl_Stat_AgentsLoggedIn";
            // 
            // lbl_AgentsLoggedIn_Value
            // 
            this.lbl_AgentsLoggedIn_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_AgentsLoggedIn_Value, "lbl_AgentsLoggedIn_Value");
            this.lbl_AgentsLoggedIn_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_AgentsLoggedIn_Value.Name = "lbl_AgentsLoggedIn_Value";
            // 
            // panel_CallsAbandoned_Back
            // 
            this.panel_CallsAbandoned_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_128_73_Grey;
            this.panel_CallsAbandoned_Back.Controls.Add(this.lbl_Stat_CallsAbandoned);
            this.panel_CallsAbandoned_Back.Controls.Add(this.lbl_CallsAbandoned_Value);
            resources.ApplyResources(this.panel_CallsAbandoned_Back, "panel_CallsAbandoned_Back");
            this.panel_CallsAbandoned_Back.Name = "panel_CallsAbandoned_Back";
            // 
            // lbl_Stat_CallsAbandoned
            // 
            this.lbl_Stat_CallsAbandoned.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_CallsAbandoned, "lbl_Stat_CallsAbandoned");
            this.lbl_Stat_CallsAbandoned.Name = "lbl_Stat_CallsAbandoned";
            // 
            // lbl_CallsAbandoned_Value
            // 
            this.lbl_CallsAbandoned_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_CallsAbandoned_Value, "lbl_CallsAbandoned_Value");
            this.lbl_CallsAbandoned_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_CallsAbandoned_Value.Name = "lbl_CallsAbandoned_Value";
            // 
            // panel_CallsWaiting_Back
            // 
            this.panel_CallsWaiting_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_128_73_Grey;
            this.panel_CallsWaiting_Back.Controls.Add(this.lbl_CallsWaiting_Value);
            this.panel_CallsWaiting_Back.Controls.Add(this.lbl_Stat_CallsWaiting);
            resources.ApplyResources(this.panel_CallsWaiting_Back, "panel_CallsWaiting_Back");
            this.panel_CallsWaiting_Back.Name = "panel_CallsWaiting_Back";
            // 
            // lbl_CallsWaiting_Value
            // 
            this.lbl_CallsWaiting_Value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_CallsWaiting_Value, "lbl_CallsWaiting_Value");
            this.lbl_CallsWaiting_Value.ForeColor = System.Drawing.Color.Black;
            this.lbl_CallsWaiting_Value.Name = "lbl_CallsWaiting_Value";
            // 
            // lbl_Stat_CallsWaiting
            // 
            this.lbl_Stat_CallsWaiting.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Stat_CallsWaiting, "lbl_Stat_CallsWaiting");
            this.lbl_Stat_CallsWaiting.Name = "lbl_Stat_CallsWaiting";
            // 
            // UControl_ACD_vBoard_Stats
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_vBoardStats);
            this.Controls.Add(this.panel_QueueScroll);
            this.Controls.Add(this.panel_Line01);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "UControl_ACD_vBoard_Stats";
            this.panel_QueueScroll.ResumeLayout(false);
            this.panel_vBoardStats.ResumeLayout(false);
            this.panel_AgentsBusy_Back.ResumeLayout(false);
            this.panel_ServiceLevel_Back.ResumeLayout(false);
            this.panel_AgentsAvailable_Back.ResumeLayout(false);
            this.panel_LongestWaiting_Back.ResumeLayout(false);
            this.panel_AgentsLoggedIn_Back.ResumeLayout(false);
            this.panel_CallsAbandoned_Back.ResumeLayout(false);
            this.panel_CallsWaiting_Back.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_Line01;
        private System.Windows.Forms.Panel panel_QueueScroll;
        private System.Windows.Forms.Panel panel_vBoardStats;
        private System.Windows.Forms.Label lbl_Stat_AgentsBusy;
        private System.Windows.Forms.Label lbl_Stat_AgentsAvailable;
        private System.Windows.Forms.Label lbl_Stat_AgentsLoggedIn;
        private System.Windows.Forms.Label lbl_Stat_ServiceLevel;
        private System.Windows.Forms.Label lbl_Stat_LongestWaiting;
        private System.Windows.Forms.Label lbl_Stat_CallsAbandoned;
        private System.Windows.Forms.Label lbl_Stat_CallsWaiting;
        private System.Windows.Forms.Label lbl_Scroll_Right;
        private System.Windows.Forms.Label lbl_Scroll_Left;
        private System.Windows.Forms.FlowLayoutPanel fLP_QueuesBar;
        private System.Windows.Forms.Label lbl_AgentsBusy_Value;
        private System.Windows.Forms.Label lbl_AgentsAvailable_Value;
        private System.Windows.Forms.Label lbl_AgentsLoggedIn_Value;
        private System.Windows.Forms.Label lbl_ServiceLevel_Value;
        private System.Windows.Forms.Label lbl_LongestWaiting_Value;
        private System.Windows.Forms.Label lbl_CallsAbandoned_Value;
        private System.Windows.Forms.Label lbl_CallsWaiting_Value;
        private System.Windows.Forms.Panel panel_ServiceLevel_Back;
        private System.Windows.Forms.Panel panel_LongestWaiting_Back;
        private System.Windows.Forms.Panel panel_CallsAbandoned_Back;
        private System.Windows.Forms.Panel panel_CallsWaiting_Back;
        private System.Windows.Forms.Panel panel_AgentsBusy_Back;
        private System.Windows.Forms.Panel panel_AgentsAvailable_Back;
        private System.Windows.Forms.Panel panel_AgentsLoggedIn_Back;
        private UControl_ACD_AllQueues uControl_ACD_AllQueues1;
    }
}
