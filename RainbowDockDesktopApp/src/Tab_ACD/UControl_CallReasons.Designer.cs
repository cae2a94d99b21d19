namespace RainbowDockDesktopApp.Tab_ACD
{
    partial class UControl_CallReasons
    {
        /// <summary>
        /// Παρέχει μια σύνθεση των Component που χρησιμοποιεί ο Σχεδιαστής.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Καθαρίστε όλους τους πόρους που χρησιμοποιούνται.
        /// </summary>
        /// <param name="disposing">true αν πρέπει να διατεθεί διαχειριζόμενο αντικείμενο· διαφορετικά false.</param>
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
        /// Απαιτούμενη μέθοδος για την υποστήριξη του Σχεδιαστή - μην τροποποιήσετε
        /// τα περιεχόμενα αυτής της μεθόδου με τον επεξεργαστή κώδικα.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_CallReasons_Secondary = new System.Windows.Forms.ComboBox();
            this.comboBox_CallReasons_Primary = new System.Windows.Forms.ComboBox();
            this.Test01 = new System.Windows.Forms.Label();
            this.lbl_CallReasons_Img = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_CallReasons_Secondary
            // 
            this.comboBox_CallReasons_Secondary.DropDownWidth = 230;
            this.comboBox_CallReasons_Secondary.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox_CallReasons_Secondary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.comboBox_CallReasons_Secondary.Location = new System.Drawing.Point(53, 43);
            this.comboBox_CallReasons_Secondary.Name = "comboBox_CallReasons_Secondary";
            this.comboBox_CallReasons_Secondary.Size = new System.Drawing.Size(213, 27);
            this.comboBox_CallReasons_Secondary.TabIndex = 115;
            this.comboBox_CallReasons_Secondary.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubReason_SelectedIndexChanged);
            // 
            // comboBox_CallReasons_Primary
            // 
            this.comboBox_CallReasons_Primary.DropDownWidth = 230;
            this.comboBox_CallReasons_Primary.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox_CallReasons_Primary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.comboBox_CallReasons_Primary.Location = new System.Drawing.Point(53, 7);
            this.comboBox_CallReasons_Primary.Name = "comboBox_CallReasons_Primary";
            this.comboBox_CallReasons_Primary.Size = new System.Drawing.Size(213, 27);
            this.comboBox_CallReasons_Primary.TabIndex = 114;
            this.comboBox_CallReasons_Primary.SelectedIndexChanged += new System.EventHandler(this.comboBox_ReasonforCall_SelectedIndexChanged);
            // 
            // Test01
            // 
            this.Test01.AutoSize = true;
            this.Test01.Location = new System.Drawing.Point(4, 59);
            this.Test01.Name = "Test01";
            this.Test01.Size = new System.Drawing.Size(17, 19);
            this.Test01.TabIndex = 116;
            this.Test01.Text = "e";
            this.Test01.Visible = false;
            // 
            // lbl_CallReasons_Img
            // 
            this.lbl_CallReasons_Img.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CallReasons_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CallReasons_Img.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_CallReasons_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.QuestionMark;
            this.lbl_CallReasons_Img.Location = new System.Drawing.Point(-1, 0);
            this.lbl_CallReasons_Img.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_CallReasons_Img.Name = "lbl_CallReasons_Img";
            this.lbl_CallReasons_Img.Size = new System.Drawing.Size(51, 50);
            this.lbl_CallReasons_Img.TabIndex = 112;
            // 
            // UControl_CallReasons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.ACD_CallStatusBack_Sq;
            this.Controls.Add(this.Test01);
            this.Controls.Add(this.comboBox_CallReasons_Secondary);
            this.Controls.Add(this.comboBox_CallReasons_Primary);
            this.Controls.Add(this.lbl_CallReasons_Img);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UControl_CallReasons";
            this.Size = new System.Drawing.Size(270, 80);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lbl_CallReasons_Img;
        public System.Windows.Forms.ComboBox comboBox_CallReasons_Primary;
        private System.Windows.Forms.ComboBox comboBox_CallReasons_Secondary;
        private System.Windows.Forms.BindingSource BindingSourcePrimary = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource BindingSourceSecondary = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.Label Test01;
        public int NeglectingIndex_Primary = -2;
        private int NeglectingIndex_Secondary = -2;

        public static string PH_PrimaryCallReason = "Primary reason for call? "; 
        public static string PH_SecondaryCallReason = "Sub reason for call? ";
        private static string No_PrimaryCallReason = "No Primary Reason selected";
        private static string No_SubCallReason = "No Sub Reason selected";
    }
}
