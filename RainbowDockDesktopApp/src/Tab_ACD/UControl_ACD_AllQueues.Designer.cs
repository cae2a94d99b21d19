namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_ACD_AllQueues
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
            this.lbl_ScrollTop = new System.Windows.Forms.Label();
            this.lbl_ScrollBottom = new System.Windows.Forms.Label();
            this.fLP_QueueStats = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_LoggedIn = new System.Windows.Forms.Label();
            this.lbl_Available = new System.Windows.Forms.Label();
            this.lbl_Busy = new System.Windows.Forms.Label();
            this.panel_HideVScroll = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbl_ScrollTop
            // 
            this.lbl_ScrollTop.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ScrollTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ScrollTop.Image = global::RainbowDockDesktopApp.Properties.Resources.Scroll_Top;
            this.lbl_ScrollTop.Location = new System.Drawing.Point(240, 26);
            this.lbl_ScrollTop.Name = "lbl_ScrollTop";
            this.lbl_ScrollTop.Size = new System.Drawing.Size(8, 20);
            this.lbl_ScrollTop.TabIndex = 9;
            this.lbl_ScrollTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ScrollTop_MouseDown);
            this.lbl_ScrollTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_ScrollTop_MouseMove);
            this.lbl_ScrollTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ScrollTop_MouseUp);
            // 
            // lbl_ScrollBottom
            // 
            this.lbl_ScrollBottom.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ScrollBottom.Image = global::RainbowDockDesktopApp.Properties.Resources.Scroll_Bottom;
            this.lbl_ScrollBottom.Location = new System.Drawing.Point(241, 26);
            this.lbl_ScrollBottom.Name = "lbl_ScrollBottom";
            this.lbl_ScrollBottom.Size = new System.Drawing.Size(6, 65);
            this.lbl_ScrollBottom.TabIndex = 8;
            // 
            // fLP_QueueStats
            // 
            this.fLP_QueueStats.AutoScroll = true;
            this.fLP_QueueStats.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.fLP_QueueStats.Location = new System.Drawing.Point(6, 26);
            this.fLP_QueueStats.Name = "fLP_QueueStats";
            this.fLP_QueueStats.Size = new System.Drawing.Size(225, 66);
            this.fLP_QueueStats.TabIndex = 10;
            // 
            // lbl_LoggedIn
            // 
            this.lbl_LoggedIn.AutoSize = true;
            this.lbl_LoggedIn.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LoggedIn.Location = new System.Drawing.Point(46, 6);
            this.lbl_LoggedIn.Name = "lbl_LoggedIn";
            this.lbl_LoggedIn.Size = new System.Drawing.Size(50, 18);
            this.lbl_LoggedIn.TabIndex = 12;
            this.lbl_LoggedIn.Text = "LGD IN";
            this.lbl_LoggedIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Available
            // 
            this.lbl_Available.AutoSize = true;
            this.lbl_Available.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Available.Location = new System.Drawing.Point(114, 6);
            this.lbl_Available.Name = "lbl_Available";
            this.lbl_Available.Size = new System.Drawing.Size(43, 18);
            this.lbl_Available.TabIndex = 13;
            this.lbl_Available.Text = "AVAIL";
            this.lbl_Available.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Busy
            // 
            this.lbl_Busy.AutoSize = true;
            this.lbl_Busy.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Busy.Location = new System.Drawing.Point(177, 6);
            this.lbl_Busy.Name = "lbl_Busy";
            this.lbl_Busy.Size = new System.Drawing.Size(39, 18);
            this.lbl_Busy.TabIndex = 14;
            this.lbl_Busy.Text = "BUSY";
            this.lbl_Busy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_HideVScroll
            // 
            this.panel_HideVScroll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.panel_HideVScroll.Location = new System.Drawing.Point(210, 24);
            this.panel_HideVScroll.Name = "panel_HideVScroll";
            this.panel_HideVScroll.Size = new System.Drawing.Size(25, 70);
            this.panel_HideVScroll.TabIndex = 15;
            // 
            // UControl_ACD_AllQueues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_260_100_Grey;
            this.Controls.Add(this.panel_HideVScroll);
            this.Controls.Add(this.lbl_Available);
            this.Controls.Add(this.lbl_Busy);
            this.Controls.Add(this.lbl_LoggedIn);
            this.Controls.Add(this.fLP_QueueStats);
            this.Controls.Add(this.lbl_ScrollTop);
            this.Controls.Add(this.lbl_ScrollBottom);
            this.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UControl_ACD_AllQueues";
            this.Size = new System.Drawing.Size(260, 100);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_ScrollTop;
        private System.Windows.Forms.Label lbl_ScrollBottom;
        private System.Windows.Forms.FlowLayoutPanel fLP_QueueStats;
        private System.Windows.Forms.Label lbl_LoggedIn;
        private System.Windows.Forms.Label lbl_Available;
        private System.Windows.Forms.Label lbl_Busy;
        private System.Windows.Forms.Panel panel_HideVScroll;
    }
}
