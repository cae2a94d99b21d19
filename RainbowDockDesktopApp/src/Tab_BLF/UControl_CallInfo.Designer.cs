namespace RainbowDockDesktopApp.Tab_BLF
{
    partial class UControl_CallInfo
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
            this.lbl_CallStatus = new System.Windows.Forms.Label();
            this.lbl_ContactNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_CallStatus
            // 
            this.lbl_CallStatus.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_CallStatus.ForeColor = System.Drawing.Color.Black;
            this.lbl_CallStatus.Location = new System.Drawing.Point(0, 2);
            this.lbl_CallStatus.Name = "lbl_CallStatus";
            this.lbl_CallStatus.Size = new System.Drawing.Size(133, 18);
            this.lbl_CallStatus.TabIndex = 0;
            this.lbl_CallStatus.Text = "Connected";
            this.lbl_CallStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_CallStatus.Click += new System.EventHandler(this.UControl_CallInfo_Click);
            this.lbl_CallStatus.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_CallInfo_DragEnter);
            this.lbl_CallStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_CallInfo_MouseDown);
            // 
            // lbl_ContactNumber
            // 
            this.lbl_ContactNumber.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ContactNumber.ForeColor = System.Drawing.Color.Black;
            this.lbl_ContactNumber.Location = new System.Drawing.Point(0, 21);
            this.lbl_ContactNumber.Name = "lbl_ContactNumber";
            this.lbl_ContactNumber.Size = new System.Drawing.Size(133, 18);
            this.lbl_ContactNumber.TabIndex = 1;
            this.lbl_ContactNumber.Text = "224";
            this.lbl_ContactNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ContactNumber.Click += new System.EventHandler(this.UControl_CallInfo_Click);
            this.lbl_ContactNumber.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_CallInfo_DragEnter);
            this.lbl_ContactNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_CallInfo_MouseDown);
            // 
            // UControl_CallInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(196, 228, 243);
            this.Controls.Add(this.lbl_ContactNumber);
            this.Controls.Add(this.lbl_CallStatus);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.Name = "UControl_CallInfo";
            this.Size = new System.Drawing.Size(133, 42);
            this.Click += new System.EventHandler(this.UControl_CallInfo_Click);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_CallInfo_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_CallInfo_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_CallStatus;
        private System.Windows.Forms.Label lbl_ContactNumber;
    }
}
