namespace RainbowDockDesktopApp.Tab_Settings
{
    partial class UControl_Settings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControl_Settings));
            this.lbl_Settings = new System.Windows.Forms.Label();
            this.lbl_AgentLogin_Img = new System.Windows.Forms.Label();
            this.groupBox_General = new System.Windows.Forms.GroupBox();
            this.checkBox_UpdateAutomatically = new System.Windows.Forms.CheckBox();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.lbl_Save_General = new System.Windows.Forms.Label();
            this.checkBox_DockMicrosoftTeams = new System.Windows.Forms.CheckBox();
            this.lbl_Ver = new System.Windows.Forms.Label();
            this.lbl_VerNo = new System.Windows.Forms.Label();
            this.lbl_CopyRight = new System.Windows.Forms.Label();
            this.lbl_CheckUpdates = new System.Windows.Forms.Label();
            this.panel_Ver = new System.Windows.Forms.Panel();
            this.groupBox_Agent = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableRecording = new System.Windows.Forms.CheckBox();
            this.checkBox_vACDAutoLogin = new System.Windows.Forms.CheckBox();
            this.checkBox_SynchronizeAvailability = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableWallboard = new System.Windows.Forms.CheckBox();
            this.uControl_TB_ACDServerAccount = new RainbowDockDesktopApp.Main_Data.UControl_TextBoxLogin();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_General.SuspendLayout();
            this.panel_Ver.SuspendLayout();
            this.groupBox_Agent.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Settings
            // 
            resources.ApplyResources(this.lbl_Settings, "lbl_Settings");
            this.lbl_Settings.BackColor = System.Drawing.Color.White;
            this.lbl_Settings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_Settings.Name = "lbl_Settings";
            this.toolTip1.SetToolTip(this.lbl_Settings, resources.GetString("lbl_Settings.ToolTip"));
            // 
            // lbl_AgentLogin_Img
            // 
            resources.ApplyResources(this.lbl_AgentLogin_Img, "lbl_AgentLogin_Img");
            this.lbl_AgentLogin_Img.BackColor = System.Drawing.Color.White;
            this.lbl_AgentLogin_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AgentLogin_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.gear3;
            this.lbl_AgentLogin_Img.Name = "lbl_AgentLogin_Img";
            this.toolTip1.SetToolTip(this.lbl_AgentLogin_Img, resources.GetString("lbl_AgentLogin_Img.ToolTip"));
            // 
            // groupBox_General
            // 
            resources.ApplyResources(this.groupBox_General, "groupBox_General");
            this.groupBox_General.Controls.Add(this.checkBox_UpdateAutomatically);
            this.groupBox_General.Controls.Add(this.comboBox_Language);
            this.groupBox_General.Controls.Add(this.lbl_Save_General);
            this.groupBox_General.Name = "groupBox_General";
            this.groupBox_General.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox_General, resources.GetString("groupBox_General.ToolTip"));
            // 
            // checkBox_UpdateAutomatically
            // 
            resources.ApplyResources(this.checkBox_UpdateAutomatically, "checkBox_UpdateAutomatically");
            this.checkBox_UpdateAutomatically.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_UpdateAutomatically.Name = "checkBox_UpdateAutomatically";
            this.toolTip1.SetToolTip(this.checkBox_UpdateAutomatically, resources.GetString("checkBox_UpdateAutomatically.ToolTip"));
            this.checkBox_UpdateAutomatically.UseVisualStyleBackColor = true;
            // 
            // comboBox_Language
            // 
            resources.ApplyResources(this.comboBox_Language, "comboBox_Language");
            this.comboBox_Language.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Language.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Items.AddRange(new object[] {
            resources.GetString("comboBox_Language.Items")});
            this.comboBox_Language.Name = "comboBox_Language";
            this.toolTip1.SetToolTip(this.comboBox_Language, resources.GetString("comboBox_Language.ToolTip"));
            // 
            // lbl_Save_General
            // 
            resources.ApplyResources(this.lbl_Save_General, "lbl_Save_General");
            this.lbl_Save_General.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Save_General.ForeColor = System.Drawing.Color.White;
            this.lbl_Save_General.Image = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_250_30_Blue;
            this.lbl_Save_General.Name = "lbl_Save_General";
            this.toolTip1.SetToolTip(this.lbl_Save_General, resources.GetString("lbl_Save_General.ToolTip"));
            this.lbl_Save_General.Click += new System.EventHandler(this.lbl_Save_General_Click);
            // 
            // checkBox_DockMicrosoftTeams
            // 
            resources.ApplyResources(this.checkBox_DockMicrosoftTeams, "checkBox_DockMicrosoftTeams");
            this.checkBox_DockMicrosoftTeams.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_DockMicrosoftTeams.Name = "checkBox_DockMicrosoftTeams";
            this.toolTip1.SetToolTip(this.checkBox_DockMicrosoftTeams, resources.GetString("checkBox_DockMicrosoftTeams.ToolTip"));
            this.checkBox_DockMicrosoftTeams.UseVisualStyleBackColor = true;
            // 
            // lbl_Ver
            // 
            resources.ApplyResources(this.lbl_Ver, "lbl_Ver");
            this.lbl_Ver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_Ver.Name = "lbl_Ver";
            this.toolTip1.SetToolTip(this.lbl_Ver, resources.GetString("lbl_Ver.ToolTip"));
            // 
            // lbl_VerNo
            // 
            resources.ApplyResources(this.lbl_VerNo, "lbl_VerNo");
            this.lbl_VerNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_VerNo.Name = "lbl_VerNo";
            this.toolTip1.SetToolTip(this.lbl_VerNo, resources.GetString("lbl_VerNo.ToolTip"));
            // 
            // lbl_CopyRight
            // 
            resources.ApplyResources(this.lbl_CopyRight, "lbl_CopyRight");
            this.lbl_CopyRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_CopyRight.Name = "lbl_CopyRight";
            this.toolTip1.SetToolTip(this.lbl_CopyRight, resources.GetString("lbl_CopyRight.ToolTip"));
            // 
            // lbl_CheckUpdates
            // 
            resources.ApplyResources(this.lbl_CheckUpdates, "lbl_CheckUpdates");
            this.lbl_CheckUpdates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CheckUpdates.ForeColor = System.Drawing.Color.White;
            this.lbl_CheckUpdates.Image = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_155_45_Blue;
            this.lbl_CheckUpdates.Name = "lbl_CheckUpdates";
            this.toolTip1.SetToolTip(this.lbl_CheckUpdates, resources.GetString("lbl_CheckUpdates.ToolTip"));
            this.lbl_CheckUpdates.Click += new System.EventHandler(this.lbl_CheckUpdates_Click);
            // 
            // panel_Ver
            // 
            resources.ApplyResources(this.panel_Ver, "panel_Ver");
            this.panel_Ver.Controls.Add(this.lbl_Ver);
            this.panel_Ver.Controls.Add(this.lbl_VerNo);
            this.panel_Ver.Controls.Add(this.lbl_CheckUpdates);
            this.panel_Ver.Controls.Add(this.lbl_CopyRight);
            this.panel_Ver.Name = "panel_Ver";
            this.toolTip1.SetToolTip(this.panel_Ver, resources.GetString("panel_Ver.ToolTip"));
            // 
            // groupBox_Agent
            // 
            resources.ApplyResources(this.groupBox_Agent, "groupBox_Agent");
            this.groupBox_Agent.Controls.Add(this.checkBox_EnableRecording);
            this.groupBox_Agent.Controls.Add(this.checkBox_vACDAutoLogin);
            this.groupBox_Agent.Controls.Add(this.checkBox_SynchronizeAvailability);
            this.groupBox_Agent.Controls.Add(this.checkBox_EnableWallboard);
            this.groupBox_Agent.Controls.Add(this.uControl_TB_ACDServerAccount);
            this.groupBox_Agent.Name = "groupBox_Agent";
            this.groupBox_Agent.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox_Agent, resources.GetString("groupBox_Agent.ToolTip"));
            // 
            // checkBox_EnableRecording
            // 
            resources.ApplyResources(this.checkBox_EnableRecording, "checkBox_EnableRecording");
            this.checkBox_EnableRecording.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_EnableRecording.Name = "checkBox_EnableRecording";
            this.toolTip1.SetToolTip(this.checkBox_EnableRecording, resources.GetString("checkBox_EnableRecording.ToolTip"));
            this.checkBox_EnableRecording.UseVisualStyleBackColor = true;
            this.checkBox_EnableRecording.CheckedChanged += new System.EventHandler(this.checkBox_EnableRecording_CheckedChanged);
            // 
            // checkBox_vACDAutoLogin
            // 
            resources.ApplyResources(this.checkBox_vACDAutoLogin, "checkBox_vACDAutoLogin");
            this.checkBox_vACDAutoLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_vACDAutoLogin.Name = "checkBox_vACDAutoLogin";
            this.toolTip1.SetToolTip(this.checkBox_vACDAutoLogin, resources.GetString("checkBox_vACDAutoLogin.ToolTip"));
            this.checkBox_vACDAutoLogin.UseVisualStyleBackColor = true;
            this.checkBox_vACDAutoLogin.CheckedChanged += new System.EventHandler(this.checkBox_vACDAutoLogin_CheckedChanged);
            // 
            // checkBox_SynchronizeAvailability
            // 
            resources.ApplyResources(this.checkBox_SynchronizeAvailability, "checkBox_SynchronizeAvailability");
            this.checkBox_SynchronizeAvailability.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_SynchronizeAvailability.Name = "checkBox_SynchronizeAvailability";
            this.toolTip1.SetToolTip(this.checkBox_SynchronizeAvailability, resources.GetString("checkBox_SynchronizeAvailability.ToolTip"));
            this.checkBox_SynchronizeAvailability.UseVisualStyleBackColor = true;
            this.checkBox_SynchronizeAvailability.CheckedChanged += new System.EventHandler(this.checkBox_SynchronizeAvailability_CheckedChanged);
            // 
            // checkBox_EnableWallboard
            // 
            resources.ApplyResources(this.checkBox_EnableWallboard, "checkBox_EnableWallboard");
            this.checkBox_EnableWallboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_EnableWallboard.Name = "checkBox_EnableWallboard";
            this.toolTip1.SetToolTip(this.checkBox_EnableWallboard, resources.GetString("checkBox_EnableWallboard.ToolTip"));
            this.checkBox_EnableWallboard.UseVisualStyleBackColor = true;
            this.checkBox_EnableWallboard.CheckedChanged += new System.EventHandler(this.checkBox_EnableWallboard_CheckedChanged);
            // 
            // uControl_TB_ACDServerAccount
            // 
            resources.ApplyResources(this.uControl_TB_ACDServerAccount, "uControl_TB_ACDServerAccount");
            this.uControl_TB_ACDServerAccount.Name = "uControl_TB_ACDServerAccount";
            this.toolTip1.SetToolTip(this.uControl_TB_ACDServerAccount, resources.GetString("uControl_TB_ACDServerAccount.ToolTip"));
            // 
            // UControl_Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBox_DockMicrosoftTeams);
            this.Controls.Add(this.groupBox_Agent);
            this.Controls.Add(this.panel_Ver);
            this.Controls.Add(this.groupBox_General);
            this.Controls.Add(this.lbl_AgentLogin_Img);
            this.Controls.Add(this.lbl_Settings);
            this.Name = "UControl_Settings";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.groupBox_General.ResumeLayout(false);
            this.groupBox_General.PerformLayout();
            this.panel_Ver.ResumeLayout(false);
            this.panel_Ver.PerformLayout();
            this.groupBox_Agent.ResumeLayout(false);
            this.groupBox_Agent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbl_Settings;
        private System.Windows.Forms.Label lbl_AgentLogin_Img;
        private System.Windows.Forms.GroupBox groupBox_General;
        private System.Windows.Forms.Label lbl_Save_General;
        public System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.Label lbl_Ver;
        private System.Windows.Forms.Label lbl_VerNo;
        private System.Windows.Forms.Label lbl_CopyRight;
        private System.Windows.Forms.Label lbl_CheckUpdates;
        private System.Windows.Forms.Panel panel_Ver;
        private System.Windows.Forms.GroupBox groupBox_Agent;
        private System.Windows.Forms.CheckBox checkBox_EnableWallboard;
        private System.Windows.Forms.CheckBox checkBox_DockMicrosoftTeams;
        private RainbowDockDesktopApp.Main_Data.UControl_TextBoxLogin uControl_TB_ACDServerAccount;
        private System.Windows.Forms.CheckBox checkBox_UpdateAutomatically;
        private System.Windows.Forms.CheckBox checkBox_SynchronizeAvailability;
        private System.Windows.Forms.CheckBox checkBox_vACDAutoLogin;
        private System.Windows.Forms.CheckBox checkBox_EnableRecording;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
