using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_CRM.FreshService
{
    public class SaveConfigFormFreshService : Form
    {
        private IContainer components;
        private Label lbl_CRM_Img;
        public Label lbl_CRM;
        private Panel panel_Line01;
        public TextBox tb_DomainURL;
        private Label lbl_DomainURL;
        public TextBox tb_APIKey;
        private Label lbl_APIKey;
        private Button btn_Cancel;
        private Button btn_Save;
        private Label lbl_Info;
        private ToolTip toolTip1;

        public SaveConfigFormFreshService(string DomainURL, string APIKey)
        {
            try
            {
                InitializeComponent();
                tb_DomainURL.Text = DomainURL;
                tb_APIKey.Text = APIKey;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
            }
        }

        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                this.CenterToParent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
            }
        }


        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            try
            {
                string freshservice_URL = tb_DomainURL.Text;
                string freshservice_APIKey = tb_APIKey.Text;

                FormMain.controller.CRMTab_Controller.Save_CRM_Json(freshservice_URL, freshservice_APIKey);
                this.Close();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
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


        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveConfigFormFreshService));
            this.lbl_CRM = new Label();
            this.panel_Line01 = new Panel();
            this.tb_DomainURL = new TextBox();
            this.lbl_DomainURL = new Label();
            this.tb_APIKey = new TextBox();
            this.lbl_APIKey = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.lbl_Info = new Label();
            this.btn_Save = new Button();
            this.btn_Cancel = new Button();
            this.lbl_CRM_Img = new Label();
            this.SuspendLayout();
            // 
            // lbl_CRM
            // 
            this.lbl_CRM.BackColor = Color.White;
            this.lbl_CRM.Font = new Font("Open Sans", 23F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_CRM.ForeColor = Color.FromArgb(27, 133, 224);
            this.lbl_CRM.ImeMode = ImeMode.NoControl;
            this.lbl_CRM.Location = new Point(0, 55);
            this.lbl_CRM.Margin = new Padding(0);
            this.lbl_CRM.Name = "lbl_CRM";
            this.lbl_CRM.Size = new Size(290, 40);
            this.lbl_CRM.TabIndex = 128;
            this.lbl_CRM.Text = "Freshservice";
            this.lbl_CRM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_Line01
            // 
            this.panel_Line01.AutoScroll = true;
            this.panel_Line01.BackColor = Color.FromArgb(215, 214, 214);
            this.panel_Line01.Location = new Point(103, 97);
            this.panel_Line01.Margin = new Padding(0);
            this.panel_Line01.Name = "panel_Line01";
            this.panel_Line01.Size = new Size(70, 1);
            this.panel_Line01.TabIndex = 127;
            // 
            // tb_DomainURL
            // 
            this.tb_DomainURL.Font = new Font("Open Sans", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tb_DomainURL.ForeColor = Color.Black;
            this.tb_DomainURL.Location = new Point(16, 159);
            this.tb_DomainURL.Name = "tb_DomainURL";
            this.tb_DomainURL.Size = new Size(250, 25);
            this.tb_DomainURL.TabIndex = 129;
            // 
            // lbl_DomainURL
            // 
            this.lbl_DomainURL.AutoSize = true;
            this.lbl_DomainURL.Location = new Point(12, 137);
            this.lbl_DomainURL.Name = "lbl_DomainURL";
            this.lbl_DomainURL.Size = new Size(183, 19);
            this.lbl_DomainURL.TabIndex = 130;
            this.lbl_DomainURL.Text = "Freshservice Domain URL:";
            // 
            // tb_APIKey
            // 
            this.tb_APIKey.Font = new Font("Open Sans", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tb_APIKey.ForeColor = Color.Black;
            this.tb_APIKey.Location = new Point(16, 221);
            this.tb_APIKey.Name = "tb_APIKey";
            this.tb_APIKey.Size = new Size(250, 25);
            this.tb_APIKey.TabIndex = 131;
            // 
            // lbl_APIKey
            // 
            this.lbl_APIKey.AutoSize = true;
            this.lbl_APIKey.Location = new Point(12, 199);
            this.lbl_APIKey.Name = "lbl_APIKey";
            this.lbl_APIKey.Size = new Size(62, 19);
            this.lbl_APIKey.TabIndex = 132;
            this.lbl_APIKey.Text = "API Key:";
            // 
            // lbl_Info
            // 
            this.lbl_Info.Image = RainbowDockDesktopApp.Properties.Resources.info_16;
            this.lbl_Info.Location = new Point(269, 163);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new Size(16, 16);
            this.lbl_Info.TabIndex = 175;
            this.toolTip1.SetToolTip(this.lbl_Info, "https://mycompany.freshservice.com");
            // 
            // btn_Save
            // 
            this.btn_Save.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_120_40_Blue;
            this.btn_Save.BackgroundImageLayout = ImageLayout.Center;
            this.btn_Save.Cursor = Cursors.Hand;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.FlatStyle = FlatStyle.Flat;
            this.btn_Save.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_Save.ForeColor = Color.White;
            this.btn_Save.ImeMode = ImeMode.NoControl;
            this.btn_Save.Location = new Point(146, 307);
            this.btn_Save.Margin = new Padding(0);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(120, 40);
            this.btn_Save.TabIndex = 174;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackgroundImage = RainbowDockDesktopApp.Properties.Resources.Btn_Back_120_40_Blue;
            this.btn_Cancel.BackgroundImageLayout = ImageLayout.Center;
            this.btn_Cancel.Cursor = Cursors.Hand;
            this.btn_Cancel.FlatAppearance.BorderSize = 0;
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_Cancel.ForeColor = Color.White;
            this.btn_Cancel.ImeMode = ImeMode.NoControl;
            this.btn_Cancel.Location = new Point(16, 307);
            this.btn_Cancel.Margin = new Padding(0);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(120, 40);
            this.btn_Cancel.TabIndex = 173;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_CRM_Img
            // 
            this.lbl_CRM_Img.BackColor = Color.White;
            this.lbl_CRM_Img.Cursor = Cursors.Hand;
            this.lbl_CRM_Img.Image = RainbowDockDesktopApp.Properties.Resources.Users3_Blue;
            this.lbl_CRM_Img.ImeMode = ImeMode.NoControl;
            this.lbl_CRM_Img.Location = new Point(0, 25);
            this.lbl_CRM_Img.Margin = new Padding(0);
            this.lbl_CRM_Img.Name = "lbl_CRM_Img";
            this.lbl_CRM_Img.Size = new Size(290, 30);
            this.lbl_CRM_Img.TabIndex = 125;
            // 
            // SaveConfigFormFreshService
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(290, 380);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.tb_APIKey);
            this.Controls.Add(this.lbl_APIKey);
            this.Controls.Add(this.tb_DomainURL);
            this.Controls.Add(this.lbl_DomainURL);
            this.Controls.Add(this.lbl_CRM);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.lbl_CRM_Img);
            this.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "SaveConfigFormFreshService";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SaveConfigFormFreshService";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
