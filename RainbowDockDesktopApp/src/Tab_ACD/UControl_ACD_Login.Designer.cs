namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_ACD_Login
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControl_ACD_Login));
            this.lbl_AgentLogin = new System.Windows.Forms.Label();
            this.lbl_Login = new System.Windows.Forms.Label();
            this.panel_Login = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_Login_Img = new System.Windows.Forms.Label();
            this.tb_Username = new System.Windows.Forms.TextBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.panel_User_Border = new System.Windows.Forms.Panel();
            this.panel_Username = new System.Windows.Forms.Panel();
            this.panel_Pass_Border = new System.Windows.Forms.Panel();
            this.panel_Password = new System.Windows.Forms.Panel();
            this.lbl_AgentLogin_Img = new System.Windows.Forms.Label();
            this.panel_PhysicalExt_Border = new System.Windows.Forms.Panel();
            this.panel_PhysicalExt = new System.Windows.Forms.Panel();
            this.tb_PhysicalExt = new System.Windows.Forms.TextBox();
            this.panel_AgentDevice_Border = new System.Windows.Forms.Panel();
            this.panel_AgentDevice = new System.Windows.Forms.Panel();
            this.comboBox_AgentDevice = new RainbowDockDesktopApp.Custom_ComboBox.FlatCombo();
            this.panel_Login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_User_Border.SuspendLayout();
            this.panel_Username.SuspendLayout();
            this.panel_Pass_Border.SuspendLayout();
            this.panel_Password.SuspendLayout();
            this.panel_PhysicalExt_Border.SuspendLayout();
            this.panel_PhysicalExt.SuspendLayout();
            this.panel_AgentDevice_Border.SuspendLayout();
            this.panel_AgentDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_AgentLogin
            // 
            this.lbl_AgentLogin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbl_AgentLogin, "lbl_AgentLogin");
            this.lbl_AgentLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(202)))));
            this.lbl_AgentLogin.Name = "lbl_AgentLogin";
            // 
            // lbl_Login
            // 
            this.lbl_Login.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_Login, "lbl_Login");
            this.lbl_Login.ForeColor = System.Drawing.Color.White;
            this.lbl_Login.Name = "lbl_Login";
            this.lbl_Login.Click += new System.EventHandler(this.panel_Login_Click);
            // 
            // panel_Login
            // 
            this.panel_Login.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_251_40_Blue;
            this.panel_Login.Controls.Add(this.pictureBox1);
            this.panel_Login.Controls.Add(this.lbl_Login_Img);
            this.panel_Login.Controls.Add(this.lbl_Login);
            this.panel_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_Login, "panel_Login");
            this.panel_Login.Name = "panel_Login";
            this.panel_Login.Click += new System.EventHandler(this.panel_Login_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::RainbowDockDesktopApp.Properties.Resources.LoadingGif_Blue;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Login_Img
            // 
            this.lbl_Login_Img.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Login_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Login_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.Logout_Enabled;
            resources.ApplyResources(this.lbl_Login_Img, "lbl_Login_Img");
            this.lbl_Login_Img.Name = "lbl_Login_Img";
            this.lbl_Login_Img.Click += new System.EventHandler(this.panel_Login_Click);
            // 
            // tb_Username
            // 
            this.tb_Username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Username.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.tb_Username, "tb_Username");
            this.tb_Username.Name = "tb_Username";
            this.tb_Username.Enter += new System.EventHandler(this.tb_Username_Enter);
            this.tb_Username.Leave += new System.EventHandler(this.tb_Username_Leave);
            // 
            // tb_Password
            // 
            this.tb_Password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Password.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.tb_Password, "tb_Password");
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.UseSystemPasswordChar = true;
            this.tb_Password.Enter += new System.EventHandler(this.tb_Password_Enter);
            this.tb_Password.Leave += new System.EventHandler(this.tb_Password_Leave);
            // 
            // panel_User_Border
            // 
            this.panel_User_Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel_User_Border.Controls.Add(this.panel_Username);
            this.panel_User_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_User_Border, "panel_User_Border");
            this.panel_User_Border.Name = "panel_User_Border";
            // 
            // panel_Username
            // 
            this.panel_Username.BackColor = System.Drawing.Color.White;
            this.panel_Username.Controls.Add(this.tb_Username);
            this.panel_Username.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_Username, "panel_Username");
            this.panel_Username.Name = "panel_Username";
            this.panel_Username.Click += new System.EventHandler(this.panel_Username_Click);
            // 
            // panel_Pass_Border
            // 
            this.panel_Pass_Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel_Pass_Border.Controls.Add(this.panel_Password);
            this.panel_Pass_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_Pass_Border, "panel_Pass_Border");
            this.panel_Pass_Border.Name = "panel_Pass_Border";
            // 
            // panel_Password
            // 
            this.panel_Password.BackColor = System.Drawing.Color.White;
            this.panel_Password.Controls.Add(this.tb_Password);
            this.panel_Password.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_Password, "panel_Password");
            this.panel_Password.Name = "panel_Password";
            this.panel_Password.Click += new System.EventHandler(this.panel_Password_Click);
            // 
            // lbl_AgentLogin_Img
            // 
            this.lbl_AgentLogin_Img.BackColor = System.Drawing.Color.White;
            this.lbl_AgentLogin_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AgentLogin_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.Agent_Blue;
            resources.ApplyResources(this.lbl_AgentLogin_Img, "lbl_AgentLogin_Img");
            this.lbl_AgentLogin_Img.Name = "lbl_AgentLogin_Img";
            // 
            // panel_PhysicalExt_Border
            // 
            this.panel_PhysicalExt_Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel_PhysicalExt_Border.Controls.Add(this.panel_PhysicalExt);
            this.panel_PhysicalExt_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_PhysicalExt_Border, "panel_PhysicalExt_Border");
            this.panel_PhysicalExt_Border.Name = "panel_PhysicalExt_Border";
            // 
            // panel_PhysicalExt
            // 
            this.panel_PhysicalExt.BackColor = System.Drawing.Color.White;
            this.panel_PhysicalExt.Controls.Add(this.tb_PhysicalExt);
            this.panel_PhysicalExt.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_PhysicalExt, "panel_PhysicalExt");
            this.panel_PhysicalExt.Name = "panel_PhysicalExt";
            this.panel_PhysicalExt.Click += new System.EventHandler(this.panel_PhysicalExt_Click);
            // 
            // tb_PhysicalExt
            // 
            this.tb_PhysicalExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_PhysicalExt.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tb_PhysicalExt, "tb_PhysicalExt");
            this.tb_PhysicalExt.Name = "tb_PhysicalExt";
            this.tb_PhysicalExt.TextChanged += new System.EventHandler(this.tb_PhysicalExt_TextChanged);
            this.tb_PhysicalExt.Enter += new System.EventHandler(this.tb_PhysicalExt_Enter);
            this.tb_PhysicalExt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PhysicalExt_KeyPress);
            this.tb_PhysicalExt.Leave += new System.EventHandler(this.tb_PhysicalExt_Leave);
            // 
            // panel_AgentDevice_Border
            // 
            this.panel_AgentDevice_Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel_AgentDevice_Border.Controls.Add(this.panel_AgentDevice);
            this.panel_AgentDevice_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_AgentDevice_Border, "panel_AgentDevice_Border");
            this.panel_AgentDevice_Border.Name = "panel_AgentDevice_Border";
            // 
            // panel_AgentDevice
            // 
            this.panel_AgentDevice.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel_AgentDevice.Controls.Add(this.comboBox_AgentDevice);
            this.panel_AgentDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.panel_AgentDevice, "panel_AgentDevice");
            this.panel_AgentDevice.Name = "panel_AgentDevice";
            // 
            // comboBox_AgentDevice
            // 
            this.comboBox_AgentDevice.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.comboBox_AgentDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.comboBox_AgentDevice, "comboBox_AgentDevice");
            this.comboBox_AgentDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AgentDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.comboBox_AgentDevice.FormattingEnabled = true;
            this.comboBox_AgentDevice.Name = "comboBox_AgentDevice";
            this.comboBox_AgentDevice.SelectedIndexChanged += new System.EventHandler(this.comboBox_AgentDevice_SelectedIndexChanged);
            // 
            // UControl_ACD_Login
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_AgentDevice_Border);
            this.Controls.Add(this.panel_PhysicalExt_Border);
            this.Controls.Add(this.panel_Pass_Border);
            this.Controls.Add(this.panel_User_Border);
            this.Controls.Add(this.panel_Login);
            this.Controls.Add(this.lbl_AgentLogin);
            this.Controls.Add(this.lbl_AgentLogin_Img);
            resources.ApplyResources(this, "$this");
            this.Name = "UControl_ACD_Login";
            this.panel_Login.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_User_Border.ResumeLayout(false);
            this.panel_Username.ResumeLayout(false);
            this.panel_Username.PerformLayout();
            this.panel_Pass_Border.ResumeLayout(false);
            this.panel_Password.ResumeLayout(false);
            this.panel_Password.PerformLayout();
            this.panel_PhysicalExt_Border.ResumeLayout(false);
            this.panel_PhysicalExt.ResumeLayout(false);
            this.panel_PhysicalExt.PerformLayout();
            this.panel_AgentDevice_Border.ResumeLayout(false);
            this.panel_AgentDevice.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lbl_AgentLogin;
        private System.Windows.Forms.Label lbl_AgentLogin_Img;
        private System.Windows.Forms.Label lbl_Login;
        private System.Windows.Forms.Panel panel_Login;
        private System.Windows.Forms.Label lbl_Login_Img;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.TextBox tb_Username;
        public System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Panel panel_User_Border;
        private System.Windows.Forms.Panel panel_Username;
        private System.Windows.Forms.Panel panel_Pass_Border;
        private System.Windows.Forms.Panel panel_Password;
        private System.Windows.Forms.Panel panel_PhysicalExt_Border;
        private System.Windows.Forms.Panel panel_PhysicalExt;
        public System.Windows.Forms.TextBox tb_PhysicalExt;
        private System.Windows.Forms.Panel panel_AgentDevice_Border;
        private System.Windows.Forms.Panel panel_AgentDevice;
        public RainbowDockDesktopApp.Custom_ComboBox.FlatCombo comboBox_AgentDevice;
    }
}
