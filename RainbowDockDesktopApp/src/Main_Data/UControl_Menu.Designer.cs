namespace RainbowDockDesktopApp.Main_Data
{
    partial class UControl_Menu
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
            this.panel_ACD_Menu = new System.Windows.Forms.Panel();
            this.lbl_Menu_Text = new System.Windows.Forms.Label();
            this.PBox_Menu_Img = new System.Windows.Forms.PictureBox();
            this.lbl_Menu_Img_Back = new System.Windows.Forms.Label();
            this.panel_ACD_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBox_Menu_Img)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_ACD_Menu
            // 
            this.panel_ACD_Menu.Controls.Add(this.PBox_Menu_Img);
            this.panel_ACD_Menu.Controls.Add(this.lbl_Menu_Text);
            this.panel_ACD_Menu.Controls.Add(this.lbl_Menu_Img_Back);
            this.panel_ACD_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ACD_Menu.Location = new System.Drawing.Point(0, 0);
            this.panel_ACD_Menu.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ACD_Menu.Name = "panel_ACD_Menu";
            this.panel_ACD_Menu.Size = new System.Drawing.Size(80, 60);
            this.panel_ACD_Menu.TabIndex = 8;
            // 
            // lbl_Menu_Text
            // 
            this.lbl_Menu_Text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.lbl_Menu_Text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Menu_Text.Font = new System.Drawing.Font("Open Sans", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Menu_Text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(202)))));
            this.lbl_Menu_Text.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Menu_Text.Location = new System.Drawing.Point(1, 38);
            this.lbl_Menu_Text.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Menu_Text.Name = "lbl_Menu_Text";
            this.lbl_Menu_Text.Size = new System.Drawing.Size(78, 15);
            this.lbl_Menu_Text.TabIndex = 4;
            this.lbl_Menu_Text.Text = "Agent";
            this.lbl_Menu_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Menu_Text.Click += new System.EventHandler(this.lbl_Menu_Text_Click);
            // 
            // PBox_Menu_Img
            // 
            this.PBox_Menu_Img.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.PBox_Menu_Img.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.topmenu_ACD_blue;
            this.PBox_Menu_Img.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PBox_Menu_Img.Location = new System.Drawing.Point(28, 10);
            this.PBox_Menu_Img.Name = "PBox_Menu_Img";
            this.PBox_Menu_Img.Size = new System.Drawing.Size(22, 22);
            this.PBox_Menu_Img.TabIndex = 6;
            this.PBox_Menu_Img.TabStop = false;
            this.PBox_Menu_Img.Click += new System.EventHandler(this.lbl_Menu_Text_Click);
            // 
            // lbl_Menu_Img_Back
            // 
            this.lbl_Menu_Img_Back.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Menu_Img_Back.Image = global::RainbowDockDesktopApp.Properties.Resources.PlainManu_GreyWithBorder;
            this.lbl_Menu_Img_Back.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Menu_Img_Back.Location = new System.Drawing.Point(0, 0);
            this.lbl_Menu_Img_Back.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Menu_Img_Back.Name = "lbl_Menu_Img_Back";
            this.lbl_Menu_Img_Back.Size = new System.Drawing.Size(80, 60);
            this.lbl_Menu_Img_Back.TabIndex = 3;
            this.lbl_Menu_Img_Back.Click += new System.EventHandler(this.lbl_Menu_Text_Click);
            // 
            // UControl_Menu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(202)))));
            this.Controls.Add(this.panel_ACD_Menu);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UControl_Menu";
            this.Size = new System.Drawing.Size(80, 60);
            this.panel_ACD_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBox_Menu_Img)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Label lbl_Menu_Text;
        public System.Windows.Forms.Label lbl_Menu_Img_Back;
        public System.Windows.Forms.Panel panel_ACD_Menu;
        public System.Windows.Forms.PictureBox PBox_Menu_Img;

    }
}
