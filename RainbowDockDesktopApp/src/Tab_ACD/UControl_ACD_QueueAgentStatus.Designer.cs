namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_ACD_QueueAgentStatus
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
            this.lbl_Queue_Abbr = new System.Windows.Forms.Label();
            this.lbl_Busy_Value = new System.Windows.Forms.Label();
            this.lbl_Available_Value = new System.Windows.Forms.Label();
            this.lbl_LoggedIn_Value = new System.Windows.Forms.Label();
            this.panel_LoggedIn_Back = new System.Windows.Forms.Panel();
            this.panel_Available_Back = new System.Windows.Forms.Panel();
            this.panel_Busy_Back = new System.Windows.Forms.Panel();
            this.panel_LoggedIn_Back.SuspendLayout();
            this.panel_Available_Back.SuspendLayout();
            this.panel_Busy_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Queue_Abbr
            // 
            this.lbl_Queue_Abbr.AutoSize = true;
            this.lbl_Queue_Abbr.Location = new System.Drawing.Point(1, 1);
            this.lbl_Queue_Abbr.Name = "lbl_Queue_Abbr";
            this.lbl_Queue_Abbr.Size = new System.Drawing.Size(24, 18);
            this.lbl_Queue_Abbr.TabIndex = 0;
            this.lbl_Queue_Abbr.Text = "AC";
            this.lbl_Queue_Abbr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Busy_Value
            // 
            this.lbl_Busy_Value.ForeColor = System.Drawing.Color.White;
            this.lbl_Busy_Value.Location = new System.Drawing.Point(0, 2);
            this.lbl_Busy_Value.Name = "lbl_Busy_Value";
            this.lbl_Busy_Value.Size = new System.Drawing.Size(23, 16);
            this.lbl_Busy_Value.TabIndex = 3;
            this.lbl_Busy_Value.Text = "77";
            this.lbl_Busy_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Available_Value
            // 
            this.lbl_Available_Value.ForeColor = System.Drawing.Color.White;
            this.lbl_Available_Value.Location = new System.Drawing.Point(0, 2);
            this.lbl_Available_Value.Name = "lbl_Available_Value";
            this.lbl_Available_Value.Size = new System.Drawing.Size(23, 16);
            this.lbl_Available_Value.TabIndex = 2;
            this.lbl_Available_Value.Text = "0";
            this.lbl_Available_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_LoggedIn_Value
            // 
            this.lbl_LoggedIn_Value.ForeColor = System.Drawing.Color.White;
            this.lbl_LoggedIn_Value.Location = new System.Drawing.Point(0, 2);
            this.lbl_LoggedIn_Value.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_LoggedIn_Value.Name = "lbl_LoggedIn_Value";
            this.lbl_LoggedIn_Value.Size = new System.Drawing.Size(23, 16);
            this.lbl_LoggedIn_Value.TabIndex = 1;
            this.lbl_LoggedIn_Value.Text = "99";
            this.lbl_LoggedIn_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_LoggedIn_Back
            // 
            this.panel_LoggedIn_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.AlertBG_Green;
            this.panel_LoggedIn_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_LoggedIn_Back.Controls.Add(this.lbl_LoggedIn_Value);
            this.panel_LoggedIn_Back.Location = new System.Drawing.Point(51, -1);
            this.panel_LoggedIn_Back.Name = "panel_LoggedIn_Back";
            this.panel_LoggedIn_Back.Size = new System.Drawing.Size(22, 22);
            this.panel_LoggedIn_Back.TabIndex = 4;
            // 
            // panel_Available_Back
            // 
            this.panel_Available_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.AlertBG_Blue;
            this.panel_Available_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Available_Back.Controls.Add(this.lbl_Available_Value);
            this.panel_Available_Back.Location = new System.Drawing.Point(114, -1);
            this.panel_Available_Back.Name = "panel_Available_Back";
            this.panel_Available_Back.Size = new System.Drawing.Size(22, 22);
            this.panel_Available_Back.TabIndex = 5;
            // 
            // panel_Busy_Back
            // 
            this.panel_Busy_Back.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.AlertBG_Maroon;
            this.panel_Busy_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Busy_Back.Controls.Add(this.lbl_Busy_Value);
            this.panel_Busy_Back.Location = new System.Drawing.Point(177, -1);
            this.panel_Busy_Back.Name = "panel_Busy_Back";
            this.panel_Busy_Back.Size = new System.Drawing.Size(22, 22);
            this.panel_Busy_Back.TabIndex = 6;
            // 
            // UControl_ACD_QueueAgentStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_Busy_Back);
            this.Controls.Add(this.panel_Available_Back);
            this.Controls.Add(this.lbl_Queue_Abbr);
            this.Controls.Add(this.panel_LoggedIn_Back);
            this.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "UControl_ACD_QueueAgentStatus";
            this.Size = new System.Drawing.Size(200, 20);
            this.panel_LoggedIn_Back.ResumeLayout(false);
            this.panel_Available_Back.ResumeLayout(false);
            this.panel_Busy_Back.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Queue_Abbr;
        private System.Windows.Forms.Label lbl_LoggedIn_Value;
        private System.Windows.Forms.Label lbl_Available_Value;
        private System.Windows.Forms.Label lbl_Busy_Value;
        private System.Windows.Forms.Panel panel_LoggedIn_Back;
        private System.Windows.Forms.Panel panel_Available_Back;
        private System.Windows.Forms.Panel panel_Busy_Back;
    }
}
