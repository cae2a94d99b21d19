namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_ACD_vBoard_Queue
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
            this.lbl_Queue_Abrv = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Queue_Abrv
            // 
            this.lbl_Queue_Abrv.AutoEllipsis = true;
            this.lbl_Queue_Abrv.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Queue_Abrv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Queue_Abrv.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_Queue_Abrv.ForeColor = System.Drawing.Color.White;
            this.lbl_Queue_Abrv.Location = new System.Drawing.Point(-1, 6);
            this.lbl_Queue_Abrv.Name = "lbl_Queue_Abrv";
            this.lbl_Queue_Abrv.Size = new System.Drawing.Size(55, 23);
            this.lbl_Queue_Abrv.TabIndex = 1;
            this.lbl_Queue_Abrv.Text = "SA 99";
            this.lbl_Queue_Abrv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Queue_Abrv.Click += new System.EventHandler(this.lbl_Queue_Abrv_Click);
            this.lbl_Queue_Abrv.DoubleClick += new System.EventHandler(this.lbl_Queue_Abrv_DoubleClick);
            // 
            // UControl_ACD_vBoard_Queue
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.vACD_Queue_Enabled;
            this.Controls.Add(this.lbl_Queue_Abrv);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UControl_ACD_vBoard_Queue";
            this.Size = new System.Drawing.Size(52, 35);
            this.Click += new System.EventHandler(this.lbl_Queue_Abrv_Click);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lbl_Queue_Abrv;


    }
}
