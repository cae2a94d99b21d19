namespace RainbowDockDesktopApp.Tab_BLF
{
    partial class ManageContacts_DialogForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageContacts_DialogForm));
            this.panel_BLF_Groups = new System.Windows.Forms.Panel();
            this.tlp_BLF_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Search = new System.Windows.Forms.Panel();
            this.lbl_AvailabilityTime = new System.Windows.Forms.Label();
            this.lbl_SelectContacts = new System.Windows.Forms.Label();
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.lbl_SelectContacts_Img = new System.Windows.Forms.Label();
            this.panel_Controls = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.tlp_BLF_Main.SuspendLayout();
            this.panel_Search.SuspendLayout();
            this.panel_Controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_BLF_Groups
            // 
            resources.ApplyResources(this.panel_BLF_Groups, "panel_BLF_Groups");
            this.panel_BLF_Groups.Name = "panel_BLF_Groups";
            // 
            // tlp_BLF_Main
            // 
            resources.ApplyResources(this.tlp_BLF_Main, "tlp_BLF_Main");
            this.tlp_BLF_Main.Controls.Add(this.panel_Search, 0, 0);
            this.tlp_BLF_Main.Controls.Add(this.panel_Controls, 0, 2);
            this.tlp_BLF_Main.Controls.Add(this.panel_BLF_Groups, 0, 1);
            this.tlp_BLF_Main.Name = "tlp_BLF_Main";
            // 
            // panel_Search
            // 
            resources.ApplyResources(this.panel_Search, "panel_Search");
            this.panel_Search.Controls.Add(this.lbl_AvailabilityTime);
            this.panel_Search.Controls.Add(this.lbl_SelectContacts);
            this.panel_Search.Controls.Add(this.panel_Line01);
            this.panel_Search.Controls.Add(this.lbl_SelectContacts_Img);
            this.panel_Search.Name = "panel_Search";
            // 
            // lbl_AvailabilityTime
            // 
            this.lbl_AvailabilityTime.BackColor = System.Drawing.Color.White;
            this.lbl_AvailabilityTime.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            resources.ApplyResources(this.lbl_AvailabilityTime, "lbl_AvailabilityTime");
            this.lbl_AvailabilityTime.Name = "lbl_AvailabilityTime";
            // 
            // lbl_SelectContacts
            // 
            this.lbl_SelectContacts.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbl_SelectContacts, "lbl_SelectContacts");
            this.lbl_SelectContacts.ForeColor = System.Drawing.Color.FromArgb(27, 133, 224);
            this.lbl_SelectContacts.Name = "lbl_SelectContacts";
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(215, 214, 214);
            this.panel_Line01.Name = "panel_Line01";
            // 
            // lbl_SelectContacts_Img
            // 
            this.lbl_SelectContacts_Img.BackColor = System.Drawing.Color.White;
            this.lbl_SelectContacts_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_SelectContacts_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_userIcon2;
            resources.ApplyResources(this.lbl_SelectContacts_Img, "lbl_SelectContacts_Img");
            this.lbl_SelectContacts_Img.Name = "lbl_SelectContacts_Img";
            // 
            // panel_Controls
            // 
            this.panel_Controls.Controls.Add(this.btn_Close);
            this.panel_Controls.Controls.Add(this.btn_Apply);
            resources.ApplyResources(this.panel_Controls, "panel_Controls");
            this.panel_Controls.Name = "panel_Controls";
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(131, 131, 131);
            this.btn_Close.FlatAppearance.BorderSize = 2;
            this.btn_Close.ForeColor = System.Drawing.Color.FromArgb(131, 131, 131);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Apply
            // 
            resources.ApplyResources(this.btn_Apply, "btn_Apply");
            this.btn_Apply.BackColor = System.Drawing.Color.FromArgb(27, 133, 224);
            this.btn_Apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Apply.FlatAppearance.BorderSize = 0;
            this.btn_Apply.ForeColor = System.Drawing.Color.White;
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.UseVisualStyleBackColor = false;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // ManageContacts_DialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tlp_BLF_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ManageContacts_DialogForm";
            this.ShowInTaskbar = false;
            this.tlp_BLF_Main.ResumeLayout(false);
            this.panel_Search.ResumeLayout(false);
            this.panel_Controls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_BLF_Groups;
        private System.Windows.Forms.TableLayoutPanel tlp_BLF_Main;
        private System.Windows.Forms.Panel panel_Search;
        private System.Windows.Forms.Panel panel_Controls;
        private System.Windows.Forms.Label lbl_AvailabilityTime;
        public System.Windows.Forms.Label lbl_SelectContacts;
        private System.Windows.Forms.Panel panel_Line01;
        private System.Windows.Forms.Label lbl_SelectContacts_Img;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Apply;
    }
}
