using System.Windows.Forms;
using LogApp;

namespace RainbowDockDesktopApp.Tab_ACD.ACD_OtherClasses
{
    partial class ContextMenuCustom_UnavailabilityReasons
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
            this.fLP_Main = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fLP_Main
            // 
            this.fLP_Main.Location = new System.Drawing.Point(0, 0);
            this.fLP_Main.Name = "fLP_Main";
            this.fLP_Main.Size = new System.Drawing.Size(175, 180);
            this.fLP_Main.TabIndex = 1;
            // 
            // ContextMenuCustom_UnavailabilityReasons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.fLP_Main);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ContextMenuCustom_UnavailabilityReasons";
            this.Padding = new System.Windows.Forms.Padding(9, 11, 9, 11);
            this.Size = new System.Drawing.Size(180, 185);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel fLP_Main;
    }
}
