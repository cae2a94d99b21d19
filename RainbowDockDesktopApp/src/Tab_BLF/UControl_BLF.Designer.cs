namespace RainbowDockDesktopApp.Tab_BLF
{
    partial class UControl_BLF
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControl_BLF));
            this.tlp_BLF_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Search = new System.Windows.Forms.Panel();
            this.btn_Temp = new System.Windows.Forms.Button();
            this.panel_Search_Border = new System.Windows.Forms.Panel();
            this.panel_Search_Main = new System.Windows.Forms.Panel();
            this.tb_Search = new System.Windows.Forms.TextBox();
            this.panel_Call_Controls_Border = new System.Windows.Forms.Panel();
            this.panel_Call_Controls = new System.Windows.Forms.Panel();
            this.btn_TransferCall = new System.Windows.Forms.Button();
            this.panel_BLF_Groups = new System.Windows.Forms.Panel();
            this.panel_Call_Satus = new System.Windows.Forms.Panel();
            this.panel_Message = new System.Windows.Forms.Panel();
            this.tb_Message = new System.Windows.Forms.TextBox();
            this.toolTip_BLF = new System.Windows.Forms.ToolTip(this.components);
            this.uControl_CallInfo2 = new RainbowDockDesktopApp.Tab_BLF.UControl_CallInfo();
            this.uControl_CallInfo1 = new RainbowDockDesktopApp.Tab_BLF.UControl_CallInfo();
            this.lbl_Menu_BLF = new System.Windows.Forms.Label();
            this.lbl_AcceptCall = new System.Windows.Forms.Label();
            this.lbl_RejectCall = new System.Windows.Forms.Label();
            this.lbl_HoldCall = new System.Windows.Forms.Label();
            this.lbl_ClearMessage = new System.Windows.Forms.Label();
            this.lbl_SendMessage = new System.Windows.Forms.Label();
            this.tlp_BLF_Main.SuspendLayout();
            this.panel_Search.SuspendLayout();
            this.panel_Search_Border.SuspendLayout();
            this.panel_Search_Main.SuspendLayout();
            this.panel_Call_Controls_Border.SuspendLayout();
            this.panel_Call_Controls.SuspendLayout();
            this.panel_Call_Satus.SuspendLayout();
            this.panel_Message.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_BLF_Main
            // 
            resources.ApplyResources(this.tlp_BLF_Main, "tlp_BLF_Main");
            this.tlp_BLF_Main.Controls.Add(this.panel_Search, 0, 0);
            this.tlp_BLF_Main.Controls.Add(this.panel_Call_Controls_Border, 0, 4);
            this.tlp_BLF_Main.Controls.Add(this.panel_BLF_Groups, 0, 1);
            this.tlp_BLF_Main.Controls.Add(this.panel_Call_Satus, 0, 3);
            this.tlp_BLF_Main.Controls.Add(this.panel_Message, 0, 2);
            this.tlp_BLF_Main.Name = "tlp_BLF_Main";
            // 
            // panel_Search
            // 
            this.panel_Search.BackColor = System.Drawing.Color.White;
            this.panel_Search.Controls.Add(this.btn_Temp);
            this.panel_Search.Controls.Add(this.lbl_Menu_BLF);
            this.panel_Search.Controls.Add(this.panel_Search_Border);
            resources.ApplyResources(this.panel_Search, "panel_Search");
            this.panel_Search.Name = "panel_Search";
            // 
            // btn_Temp
            // 
            resources.ApplyResources(this.btn_Temp, "btn_Temp");
            this.btn_Temp.Name = "btn_Temp";
            this.btn_Temp.UseVisualStyleBackColor = true;
            // 
            // panel_Search_Border
            // 
            this.panel_Search_Border.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_Search_Border.Controls.Add(this.panel_Search_Main);
            this.panel_Search_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_Search_Border, "panel_Search_Border");
            this.panel_Search_Border.Name = "panel_Search_Border";
            // 
            // panel_Search_Main
            // 
            this.panel_Search_Main.BackColor = System.Drawing.Color.White;
            this.panel_Search_Main.Controls.Add(this.tb_Search);
            this.panel_Search_Main.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_Search_Main, "panel_Search_Main");
            this.panel_Search_Main.Name = "panel_Search_Main";
            // 
            // tb_Search
            // 
            this.tb_Search.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tb_Search, "tb_Search");
            this.tb_Search.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.tb_Search.Name = "tb_Search";
            this.tb_Search.TextChanged += new System.EventHandler(this.tb_Search_TextChanged);
            this.tb_Search.Enter += new System.EventHandler(this.tb_Search_Enter);
            this.tb_Search.Leave += new System.EventHandler(this.tb_Search_Leave);
            // 
            // panel_Call_Controls_Border
            // 
            this.panel_Call_Controls_Border.BackColor = System.Drawing.Color.FromArgb(0, 133, 202);
            this.panel_Call_Controls_Border.Controls.Add(this.panel_Call_Controls);
            resources.ApplyResources(this.panel_Call_Controls_Border, "panel_Call_Controls_Border");
            this.panel_Call_Controls_Border.Name = "panel_Call_Controls_Border";
            // 
            // panel_Call_Controls
            // 
            this.panel_Call_Controls.BackColor = System.Drawing.Color.White;
            this.panel_Call_Controls.Controls.Add(this.btn_TransferCall);
            this.panel_Call_Controls.Controls.Add(this.lbl_AcceptCall);
            this.panel_Call_Controls.Controls.Add(this.lbl_RejectCall);
            this.panel_Call_Controls.Controls.Add(this.lbl_HoldCall);
            resources.ApplyResources(this.panel_Call_Controls, "panel_Call_Controls");
            this.panel_Call_Controls.Name = "panel_Call_Controls";
            // 
            // btn_TransferCall
            // 
            this.btn_TransferCall.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btn_TransferCall.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_TransferCall, "btn_TransferCall");
            this.btn_TransferCall.ForeColor = System.Drawing.Color.White;
            this.btn_TransferCall.Name = "btn_TransferCall";
            this.btn_TransferCall.UseVisualStyleBackColor = false;
            this.btn_TransferCall.Click += new System.EventHandler(this.btn_TransferCall_Click);
            // 
            // panel_BLF_Groups
            // 
            resources.ApplyResources(this.panel_BLF_Groups, "panel_BLF_Groups");
            this.panel_BLF_Groups.BackColor = System.Drawing.Color.White;
            this.panel_BLF_Groups.Name = "panel_BLF_Groups";
            this.panel_BLF_Groups.SizeChanged += new System.EventHandler(this.panel_BLF_Groups_SizeChanged);
            // 
            // panel_Call_Satus
            // 
            this.panel_Call_Satus.BackColor = System.Drawing.Color.FromArgb(0, 133, 202);
            this.panel_Call_Satus.Controls.Add(this.uControl_CallInfo2);
            this.panel_Call_Satus.Controls.Add(this.uControl_CallInfo1);
            resources.ApplyResources(this.panel_Call_Satus, "panel_Call_Satus");
            this.panel_Call_Satus.Name = "panel_Call_Satus";
            // 
            // panel_Message
            // 
            this.panel_Message.Controls.Add(this.tb_Message);
            this.panel_Message.Controls.Add(this.lbl_ClearMessage);
            this.panel_Message.Controls.Add(this.lbl_SendMessage);
            resources.ApplyResources(this.panel_Message, "panel_Message");
            this.panel_Message.Name = "panel_Message";
            // 
            // tb_Message
            // 
            resources.ApplyResources(this.tb_Message, "tb_Message");
            this.tb_Message.Name = "tb_Message";
            this.tb_Message.Enter += new System.EventHandler(this.tb_Message_Enter);
            this.tb_Message.Leave += new System.EventHandler(this.tb_Message_Leave);
            // 
            // uControl_CallInfo2
            // 
            this.uControl_CallInfo2.AllowDrop = true;
            this.uControl_CallInfo2.BackColor = System.Drawing.Color.FromArgb(196, 228, 243);
            resources.ApplyResources(this.uControl_CallInfo2, "uControl_CallInfo2");
            this.uControl_CallInfo2.Name = "uControl_CallInfo2";
            // 
            // uControl_CallInfo1
            // 
            this.uControl_CallInfo1.AllowDrop = true;
            this.uControl_CallInfo1.BackColor = System.Drawing.Color.FromArgb(196, 228, 243);
            resources.ApplyResources(this.uControl_CallInfo1, "uControl_CallInfo1");
            this.uControl_CallInfo1.Name = "uControl_CallInfo1";
            // 
            // lbl_Menu_BLF
            // 
            this.lbl_Menu_BLF.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Menu_BLF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Menu_BLF.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_cog_solid;
            resources.ApplyResources(this.lbl_Menu_BLF, "lbl_Menu_BLF");
            this.lbl_Menu_BLF.Name = "lbl_Menu_BLF";
            this.lbl_Menu_BLF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Menu_BLF_MouseDown);
            // 
            // lbl_AcceptCall
            // 
            this.lbl_AcceptCall.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_AcceptCallDisabled;
            resources.ApplyResources(this.lbl_AcceptCall, "lbl_AcceptCall");
            this.lbl_AcceptCall.Name = "lbl_AcceptCall";
            this.lbl_AcceptCall.Click += new System.EventHandler(this.lbl_AcceptCall_Click);
            this.lbl_AcceptCall.MouseEnter += new System.EventHandler(this.lbl_CallControlls_MouseEnter);
            this.lbl_AcceptCall.MouseLeave += new System.EventHandler(this.lbl_CallControlls_MouseLeave);
            // 
            // lbl_RejectCall
            // 
            this.lbl_RejectCall.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_RejectCallDisabled;
            resources.ApplyResources(this.lbl_RejectCall, "lbl_RejectCall");
            this.lbl_RejectCall.Name = "lbl_RejectCall";
            this.lbl_RejectCall.Click += new System.EventHandler(this.lbl_RejectCall_Click);
            this.lbl_RejectCall.MouseEnter += new System.EventHandler(this.lbl_CallControlls_MouseEnter);
            this.lbl_RejectCall.MouseLeave += new System.EventHandler(this.lbl_CallControlls_MouseLeave);
            // 
            // lbl_HoldCall
            // 
            this.lbl_HoldCall.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_PauseDisabled;
            resources.ApplyResources(this.lbl_HoldCall, "lbl_HoldCall");
            this.lbl_HoldCall.Name = "lbl_HoldCall";
            this.lbl_HoldCall.Click += new System.EventHandler(this.lbl_HoldCall_Click);
            this.lbl_HoldCall.MouseEnter += new System.EventHandler(this.lbl_CallControlls_MouseEnter);
            this.lbl_HoldCall.MouseLeave += new System.EventHandler(this.lbl_CallControlls_MouseLeave);
            // 
            // lbl_ClearMessage
            // 
            this.lbl_ClearMessage.BackColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.lbl_ClearMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ClearMessage.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_times;
            resources.ApplyResources(this.lbl_ClearMessage, "lbl_ClearMessage");
            this.lbl_ClearMessage.Name = "lbl_ClearMessage";
            this.lbl_ClearMessage.Click += new System.EventHandler(this.lbl_ClearMessage_Click);
            // 
            // lbl_SendMessage
            // 
            this.lbl_SendMessage.BackColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.lbl_SendMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_SendMessage.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_share;
            resources.ApplyResources(this.lbl_SendMessage, "lbl_SendMessage");
            this.lbl_SendMessage.Name = "lbl_SendMessage";
            this.lbl_SendMessage.Click += new System.EventHandler(this.lbl_SendMessage_Click);
            // 
            // UControl_BLF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.tlp_BLF_Main);
            resources.ApplyResources(this, "$this");
            this.Name = "UControl_BLF";
            this.tlp_BLF_Main.ResumeLayout(false);
            this.panel_Search.ResumeLayout(false);
            this.panel_Search_Border.ResumeLayout(false);
            this.panel_Search_Main.ResumeLayout(false);
            this.panel_Search_Main.PerformLayout();
            this.panel_Call_Controls_Border.ResumeLayout(false);
            this.panel_Call_Controls.ResumeLayout(false);
            this.panel_Call_Satus.ResumeLayout(false);
            this.panel_Message.ResumeLayout(false);
            this.panel_Message.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_BLF_Main;
        private System.Windows.Forms.Panel panel_BLF_Groups;
        private System.Windows.Forms.Panel panel_Call_Controls_Border;
        private System.Windows.Forms.Panel panel_Call_Satus;
        private System.Windows.Forms.Panel panel_Call_Controls;
        private System.Windows.Forms.Button btn_TransferCall;
        private System.Windows.Forms.Label lbl_AcceptCall;
        private System.Windows.Forms.Label lbl_RejectCall;
        private System.Windows.Forms.Label lbl_HoldCall;
        private System.Windows.Forms.Panel panel_Search;
        private System.Windows.Forms.Panel panel_Search_Border;
        public System.Windows.Forms.Panel panel_Search_Main;
        public System.Windows.Forms.TextBox tb_Search;
        public System.Windows.Forms.Label lbl_Menu_BLF;
        private System.Windows.Forms.Panel panel_Message;
        private System.Windows.Forms.TextBox tb_Message;
        private System.Windows.Forms.Label lbl_ClearMessage;
        private System.Windows.Forms.Label lbl_SendMessage;
        public UControl_CallInfo uControl_CallInfo2;
        public UControl_CallInfo uControl_CallInfo1;
        private System.Windows.Forms.ToolTip toolTip_BLF;
        private System.Windows.Forms.Button btn_Temp;
    }
}
