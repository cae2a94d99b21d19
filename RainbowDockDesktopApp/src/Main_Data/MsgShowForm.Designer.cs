namespace RainbowDockDesktopApp.Main_Data
{
    partial class MsgShowForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgShowForm));
            this.lbl_MsgTitle = new System.Windows.Forms.Label();
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.lbl_MsgIcon = new System.Windows.Forms.Label();
            this.lbl_IconText = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_MsgTitle
            // 
            this.lbl_MsgTitle.AutoEllipsis = true;
            this.lbl_MsgTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_MsgTitle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbl_MsgTitle.Location = new System.Drawing.Point(5, 10);
            this.lbl_MsgTitle.Name = "lbl_MsgTitle";
            this.lbl_MsgTitle.Size = new System.Drawing.Size(280, 40);
            this.lbl_MsgTitle.TabIndex = 0;
            this.lbl_MsgTitle.Text = "Version not Supported";
            this.lbl_MsgTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.AutoEllipsis = true;
            this.lbl_Msg.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Msg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_Msg.Location = new System.Drawing.Point(5, 114);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(280, 120);
            this.lbl_Msg.TabIndex = 124;
            this.lbl_Msg.Text = "The Rainbow client you are using is not supported. A Rainbow Enterprise client is " +
    "required to use this application.";
            this.lbl_Msg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_MsgIcon
            // 
            this.lbl_MsgIcon.Image = global::RainbowDockDesktopApp.Properties.Resources.Lic_Essential;
            this.lbl_MsgIcon.Location = new System.Drawing.Point(79, 64);
            this.lbl_MsgIcon.Name = "lbl_MsgIcon";
            this.lbl_MsgIcon.Size = new System.Drawing.Size(30, 30);
            this.lbl_MsgIcon.TabIndex = 125;
            // 
            // lbl_IconText
            // 
            this.lbl_IconText.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_IconText.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_IconText.Location = new System.Drawing.Point(116, 68);
            this.lbl_IconText.Name = "lbl_IconText";
            this.lbl_IconText.Size = new System.Drawing.Size(130, 22);
            this.lbl_IconText.TabIndex = 126;
            this.lbl_IconText.Text = "Essential";
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Close.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_120_40_Blue;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Close.Location = new System.Drawing.Point(84, 243);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(120, 40);
            this.btn_Close.TabIndex = 123;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // MsgShowForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(290, 320);
            this.Controls.Add(this.lbl_IconText);
            this.Controls.Add(this.lbl_MsgIcon);
            this.Controls.Add(this.lbl_Msg);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_MsgTitle);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MsgShowForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MsgShowForm";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbl_MsgTitle;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lbl_Msg;
        private System.Windows.Forms.Label lbl_MsgIcon;
        private System.Windows.Forms.Label lbl_IconText;
    }
}
