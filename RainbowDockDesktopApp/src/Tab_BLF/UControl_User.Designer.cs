namespace RainbowDockDesktopApp.Tab_BLF
{
    partial class UControl_User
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
            this.components = new System.ComponentModel.Container();
            this.lbl_ExtNo = new System.Windows.Forms.Label();
            this.lbl_ExtName = new System.Windows.Forms.Label();
            this.lbl_RainbowStatus = new System.Windows.Forms.Label();
            this.lbl_BLFStatus_Img = new System.Windows.Forms.Label();
            this.toolTip_User = new System.Windows.Forms.ToolTip(this.components);
            this.timer_Load = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbl_ExtNo
            // 
            this.lbl_ExtNo.AutoSize = true;
            this.lbl_ExtNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ExtNo.Location = new System.Drawing.Point(34, 3);
            this.lbl_ExtNo.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_ExtNo.Name = "lbl_ExtNo";
            this.lbl_ExtNo.Size = new System.Drawing.Size(56, 15);
            this.lbl_ExtNo.TabIndex = 0;
            this.lbl_ExtNo.Text = "lbl_ExtNo";
            this.lbl_ExtNo.DragDrop += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragDrop);
            this.lbl_ExtNo.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragEnter);
            this.lbl_ExtNo.DragLeave += new System.EventHandler(this.UControl_User_DragLeave);
            this.lbl_ExtNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_User_MouseDown);
            this.lbl_ExtNo.MouseEnter += new System.EventHandler(this.UControl_User_MouseEnter);
            this.lbl_ExtNo.MouseLeave += new System.EventHandler(this.UControl_User_MouseLeave);
            // 
            // lbl_ExtName
            // 
            this.lbl_ExtName.AutoEllipsis = true;
            this.lbl_ExtName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ExtName.Font = new System.Drawing.Font("Open Sans Semibold", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ExtName.Location = new System.Drawing.Point(48, 21);
            this.lbl_ExtName.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_ExtName.Name = "lbl_ExtName";
            this.lbl_ExtName.Size = new System.Drawing.Size(73, 15);
            this.lbl_ExtName.TabIndex = 1;
            this.lbl_ExtName.Text = "lbl_ExtName";
            this.lbl_ExtName.DragDrop += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragDrop);
            this.lbl_ExtName.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragEnter);
            this.lbl_ExtName.DragLeave += new System.EventHandler(this.UControl_User_DragLeave);
            this.lbl_ExtName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_User_MouseDown);
            this.lbl_ExtName.MouseEnter += new System.EventHandler(this.UControl_User_MouseEnter);
            this.lbl_ExtName.MouseLeave += new System.EventHandler(this.UControl_User_MouseLeave);
            // 
            // lbl_RainbowStatus
            // 
            this.lbl_RainbowStatus.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_RainbowStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_RainbowStatus.Location = new System.Drawing.Point(35, 22);
            this.lbl_RainbowStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_RainbowStatus.Name = "lbl_RainbowStatus";
            this.lbl_RainbowStatus.Size = new System.Drawing.Size(13, 13);
            this.lbl_RainbowStatus.TabIndex = 2;
            this.lbl_RainbowStatus.DragDrop += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragDrop);
            this.lbl_RainbowStatus.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragEnter);
            this.lbl_RainbowStatus.DragLeave += new System.EventHandler(this.UControl_User_DragLeave);
            this.lbl_RainbowStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_User_MouseDown);
            this.lbl_RainbowStatus.MouseEnter += new System.EventHandler(this.UControl_User_MouseEnter);
            this.lbl_RainbowStatus.MouseLeave += new System.EventHandler(this.UControl_User_MouseLeave);
            // 
            // lbl_BLFStatus_Img
            // 
            this.lbl_BLFStatus_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_BLFStatus_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.BLF_Available;
            this.lbl_BLFStatus_Img.Location = new System.Drawing.Point(1, 2);
            this.lbl_BLFStatus_Img.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_BLFStatus_Img.Name = "lbl_BLFStatus_Img";
            this.lbl_BLFStatus_Img.Size = new System.Drawing.Size(34, 34);
            this.lbl_BLFStatus_Img.TabIndex = 3;
            this.lbl_BLFStatus_Img.DragDrop += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragDrop);
            this.lbl_BLFStatus_Img.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragEnter);
            this.lbl_BLFStatus_Img.DragLeave += new System.EventHandler(this.UControl_User_DragLeave);
            this.lbl_BLFStatus_Img.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_User_MouseDown);
            this.lbl_BLFStatus_Img.MouseEnter += new System.EventHandler(this.UControl_User_MouseEnter);
            this.lbl_BLFStatus_Img.MouseLeave += new System.EventHandler(this.UControl_User_MouseLeave);
            // 
            // timer_Load
            // 
            this.timer_Load.Tick += new System.EventHandler(this.timer_Load_Tick);
            // 
            // UControl_User
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_BLFStatus_Img);
            this.Controls.Add(this.lbl_RainbowStatus);
            this.Controls.Add(this.lbl_ExtName);
            this.Controls.Add(this.lbl_ExtNo);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Open Sans", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UControl_User";
            this.Size = new System.Drawing.Size(120, 40);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UControl_User_DragEnter);
            this.DragLeave += new System.EventHandler(this.UControl_User_DragLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UControl_User_MouseDown);
            this.MouseEnter += new System.EventHandler(this.UControl_User_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.UControl_User_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_ExtNo;
        private System.Windows.Forms.Label lbl_ExtName;
        private System.Windows.Forms.Label lbl_RainbowStatus;
        private System.Windows.Forms.Label lbl_BLFStatus_Img;
        private System.Windows.Forms.ToolTip toolTip_User;
        private System.Windows.Forms.Timer timer_Load;
    }
}
