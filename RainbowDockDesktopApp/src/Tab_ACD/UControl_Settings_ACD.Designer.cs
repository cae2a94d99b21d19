namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_Settings_ACD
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_ACD_Settings = new System.Windows.Forms.GroupBox();
            this.panel_User_Border = new System.Windows.Forms.Panel();
            this.panel_Username = new System.Windows.Forms.Panel();
            this.tb_Username = new System.Windows.Forms.TextBox();
            this.lbl_Save_ACD = new System.Windows.Forms.Label();
            this.panel_Pass_Border = new System.Windows.Forms.Panel();
            this.panel_Password = new System.Windows.Forms.Panel();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.groupBox_ACD_Settings.SuspendLayout();
            this.panel_User_Border.SuspendLayout();
            this.panel_Username.SuspendLayout();
            this.panel_Pass_Border.SuspendLayout();
            this.panel_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ACD_Settings
            // 
            this.groupBox_ACD_Settings.Controls.Add(this.panel_User_Border);
            this.groupBox_ACD_Settings.Controls.Add(this.lbl_Save_ACD);
            this.groupBox_ACD_Settings.Controls.Add(this.panel_Pass_Border);
            this.groupBox_ACD_Settings.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ACD_Settings.Name = "groupBox_ACD_Settings";
            this.groupBox_ACD_Settings.Size = new System.Drawing.Size(270, 168);
            this.groupBox_ACD_Settings.TabIndex = 143;
            this.groupBox_ACD_Settings.TabStop = false;
            this.groupBox_ACD_Settings.Text = "ACD";
            // 
            // panel_User_Border
            // 
            this.panel_User_Border.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_User_Border.Controls.Add(this.panel_Username);
            this.panel_User_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.panel_User_Border.Location = new System.Drawing.Point(10, 25);
            this.panel_User_Border.Name = "panel_User_Border";
            this.panel_User_Border.Padding = new System.Windows.Forms.Padding(1);
            this.panel_User_Border.Size = new System.Drawing.Size(250, 32);
            this.panel_User_Border.TabIndex = 0;
            // 
            // panel_Username
            // 
            this.panel_Username.BackColor = System.Drawing.Color.White;
            this.panel_Username.Controls.Add(this.tb_Username);
            this.panel_Username.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.panel_Username.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Username.Location = new System.Drawing.Point(1, 1);
            this.panel_Username.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Username.Name = "panel_Username";
            this.panel_Username.Size = new System.Drawing.Size(248, 30);
            this.panel_Username.TabIndex = 0;
            // 
            // tb_Username
            // 
            this.tb_Username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Username.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.tb_Username.Location = new System.Drawing.Point(6, 5);
            this.tb_Username.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Username.Name = "tb_Username";
            this.tb_Username.Size = new System.Drawing.Size(230, 20);
            this.tb_Username.TabIndex = 0;
            // 
            // lbl_Save_ACD
            // 
            this.lbl_Save_ACD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_Save_ACD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Save_ACD.ForeColor = System.Drawing.Color.White;
            this.lbl_Save_ACD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Save_ACD.Location = new System.Drawing.Point(10, 116);
            this.lbl_Save_ACD.Name = "lbl_Save_ACD";
            this.lbl_Save_ACD.Size = new System.Drawing.Size(250, 30);
            this.lbl_Save_ACD.TabIndex = 3;
            this.lbl_Save_ACD.Text = "Save";
            this.lbl_Save_ACD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Pass_Border
            // 
            this.panel_Pass_Border.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_Pass_Border.Controls.Add(this.panel_Password);
            this.panel_Pass_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.panel_Pass_Border.Location = new System.Drawing.Point(10, 70);
            this.panel_Pass_Border.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Pass_Border.Name = "panel_Pass_Border";
            this.panel_Pass_Border.Padding = new System.Windows.Forms.Padding(1);
            this.panel_Pass_Border.Size = new System.Drawing.Size(250, 32);
            this.panel_Pass_Border.TabIndex = 1;
            // 
            // panel_Password
            // 
            this.panel_Password.BackColor = System.Drawing.Color.White;
            this.panel_Password.Controls.Add(this.tb_Password);
            this.panel_Password.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.panel_Password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Password.Location = new System.Drawing.Point(1, 1);
            this.panel_Password.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Password.Name = "panel_Password";
            this.panel_Password.Size = new System.Drawing.Size(248, 30);
            this.panel_Password.TabIndex = 0;
            // 
            // tb_Password
            // 
            this.tb_Password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Password.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.tb_Password.Location = new System.Drawing.Point(6, 5);
            this.tb_Password.Margin = new System.Windows.Forms.Padding(5);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(230, 20);
            this.tb_Password.TabIndex = 0;
            this.tb_Password.UseSystemPasswordChar = true;
            // 
            // UControl_Settings_ACD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox_ACD_Settings);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UControl_Settings_ACD";
            this.Size = new System.Drawing.Size(270, 253);
            this.groupBox_ACD_Settings.ResumeLayout(false);
            this.panel_User_Border.ResumeLayout(false);
            this.panel_Username.ResumeLayout(false);
            this.panel_Username.PerformLayout();
            this.panel_Pass_Border.ResumeLayout(false);
            this.panel_Password.ResumeLayout(false);
            this.panel_Password.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox_ACD_Settings;
        private System.Windows.Forms.Panel panel_User_Border;
        private System.Windows.Forms.Panel panel_Username;
        private System.Windows.Forms.TextBox tb_Username;
        private System.Windows.Forms.Label lbl_Save_ACD;
        private System.Windows.Forms.Panel panel_Pass_Border;
        private System.Windows.Forms.Panel panel_Password;
        private System.Windows.Forms.TextBox tb_Password;
    }
}
