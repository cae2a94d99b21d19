namespace RainbowDockDesktopApp.Main_Data
{
    partial class MsgError_DialogForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgError_DialogForm));
            this.lbl_ErrorCode = new System.Windows.Forms.Label();
            this.lbl_CONNECTION = new System.Windows.Forms.Label();
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.lbl_Reason = new System.Windows.Forms.Label();
            this.lbl_Close = new System.Windows.Forms.Label();
            this.pictureBox_Wait = new System.Windows.Forms.PictureBox();
            this.btn_Action = new System.Windows.Forms.Button();
            this.lbl_Error_Img = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Wait)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ErrorCode
            // 
            this.lbl_ErrorCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbl_ErrorCode, "lbl_ErrorCode");
            this.lbl_ErrorCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_ErrorCode.Name = "lbl_ErrorCode";
            // 
            // lbl_CONNECTION
            // 
            this.lbl_CONNECTION.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbl_CONNECTION, "lbl_CONNECTION");
            this.lbl_CONNECTION.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_CONNECTION.Name = "lbl_CONNECTION";
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.panel_Line01.Name = "panel_Line01";
            // 
            // lbl_Reason
            // 
            this.lbl_Reason.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbl_Reason, "lbl_Reason");
            this.lbl_Reason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_Reason.Name = "lbl_Reason";
            // 
            // lbl_Close
            // 
            this.lbl_Close.BackColor = System.Drawing.Color.White;
            this.lbl_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Close.Image = global::RainbowDockDesktopApp.Properties.Resources.Close;
            resources.ApplyResources(this.lbl_Close, "lbl_Close");
            this.lbl_Close.Name = "lbl_Close";
            this.lbl_Close.Click += new System.EventHandler(this.lbl_Close_Click);
            // 
            // pictureBox_Wait
            // 
            this.pictureBox_Wait.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Wait.Image = global::RainbowDockDesktopApp.Properties.Resources.LoadingGif_Blue;
            resources.ApplyResources(this.pictureBox_Wait, "pictureBox_Wait");
            this.pictureBox_Wait.Name = "pictureBox_Wait";
            this.pictureBox_Wait.TabStop = false;
            // 
            // btn_Action
            // 
            resources.ApplyResources(this.btn_Action, "btn_Action");
            this.btn_Action.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_245_40_Blue;
            this.btn_Action.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Action.FlatAppearance.BorderSize = 0;
            this.btn_Action.ForeColor = System.Drawing.Color.White;
            this.btn_Action.Name = "btn_Action";
            this.btn_Action.UseVisualStyleBackColor = false;
            this.btn_Action.Click += new System.EventHandler(this.btn_Action_Click);
            // 
            // lbl_Error_Img
            // 
            this.lbl_Error_Img.BackColor = System.Drawing.Color.White;
            this.lbl_Error_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Error_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.Cross_42;
            resources.ApplyResources(this.lbl_Error_Img, "lbl_Error_Img");
            this.lbl_Error_Img.Name = "lbl_Error_Img";
            // 
            // MsgError_DialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbl_Close);
            this.Controls.Add(this.pictureBox_Wait);
            this.Controls.Add(this.lbl_Reason);
            this.Controls.Add(this.btn_Action);
            this.Controls.Add(this.lbl_ErrorCode);
            this.Controls.Add(this.lbl_CONNECTION);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.lbl_Error_Img);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MsgError_DialogForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Wait)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btn_Action;
        private System.Windows.Forms.Label lbl_ErrorCode;
        public System.Windows.Forms.Label lbl_CONNECTION;
        private System.Windows.Forms.Panel panel_Line01;
        private System.Windows.Forms.Label lbl_Error_Img;
        private System.Windows.Forms.Label lbl_Reason;
        private System.Windows.Forms.PictureBox pictureBox_Wait;
        private System.Windows.Forms.Label lbl_Close;
    }
}
