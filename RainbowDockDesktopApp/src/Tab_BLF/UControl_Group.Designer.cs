namespace RainbowDockDesktopApp.Tab_BLF
{
    partial class UControl_Group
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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.tLP_Users = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_Title.Location = new System.Drawing.Point(5, 5);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(44, 19);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "Sales";
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.FromArgb(222, 220, 221);
            this.panel_Title.Controls.Add(this.lbl_Title);
            this.panel_Title.Location = new System.Drawing.Point(5, 10);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(270, 30);
            this.panel_Title.TabIndex = 1;
            // 
            // tLP_Users
            // 
            this.tLP_Users.ColumnCount = 2;
            this.tLP_Users.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLP_Users.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLP_Users.Location = new System.Drawing.Point(10, 45);
            this.tLP_Users.Name = "tLP_Users";
            this.tLP_Users.RowCount = 1;
            this.tLP_Users.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLP_Users.Size = new System.Drawing.Size(260, 45);
            this.tLP_Users.TabIndex = 2;
            // 
            // UControl_Group
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tLP_Users);
            this.Controls.Add(this.panel_Title);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UControl_Group";
            this.Size = new System.Drawing.Size(280, 95);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Title;
        public System.Windows.Forms.TableLayoutPanel tLP_Users;
        public System.Windows.Forms.Label lbl_Title;
    }
}
