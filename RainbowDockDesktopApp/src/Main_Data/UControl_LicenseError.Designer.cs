namespace RainbowDockDesktopApp.Main_Data
{
    partial class UControl_LicenseError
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
            this.lbl_Warning_Img = new System.Windows.Forms.Label();
            this.lbl_ErrorHeading = new System.Windows.Forms.Label();
            this.lbl_Error = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Warning_Img
            // 
            this.lbl_Warning_Img.BackColor = System.Drawing.Color.White;
            this.lbl_Warning_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Warning_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.warning;
            this.lbl_Warning_Img.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Warning_Img.Location = new System.Drawing.Point(0, 40);
            this.lbl_Warning_Img.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Warning_Img.Name = "lbl_Warning_Img";
            this.lbl_Warning_Img.Size = new System.Drawing.Size(280, 60);
            this.lbl_Warning_Img.TabIndex = 142;
            // 
            // lbl_ErrorHeading
            // 
            this.lbl_ErrorHeading.AutoEllipsis = true;
            this.lbl_ErrorHeading.Font = new System.Drawing.Font("Open Sans", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ErrorHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_ErrorHeading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_ErrorHeading.Location = new System.Drawing.Point(0, 100);
            this.lbl_ErrorHeading.Name = "lbl_ErrorHeading";
            this.lbl_ErrorHeading.Size = new System.Drawing.Size(280, 32);
            this.lbl_ErrorHeading.TabIndex = 143;
            this.lbl_ErrorHeading.Text = "License Error - #001";
            this.lbl_ErrorHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Error
            // 
            this.lbl_Error.AutoEllipsis = true;
            this.lbl_Error.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Error.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_Error.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Error.Location = new System.Drawing.Point(5, 145);
            this.lbl_Error.Name = "lbl_Error";
            this.lbl_Error.Size = new System.Drawing.Size(270, 200);
            this.lbl_Error.TabIndex = 144;
            this.lbl_Error.Text = "Your rainbow account has not been assigned the use of this feature. Please contact" +
    " your system administrator.";
            this.lbl_Error.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UControl_LicenseError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_Error);
            this.Controls.Add(this.lbl_ErrorHeading);
            this.Controls.Add(this.lbl_Warning_Img);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UControl_LicenseError";
            this.Size = new System.Drawing.Size(280, 520);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbl_Warning_Img;
        public System.Windows.Forms.Label lbl_ErrorHeading;
        public System.Windows.Forms.Label lbl_Error;

    }
}
