using LogApp;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD.ACD_OtherClasses
{
    partial class ContextMenuCustom_Reason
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
            this.lbl_UnavailabilityReason = new System.Windows.Forms.Label();
            this.lbl_Selected = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_UnavailabilityReason
            // 
            this.lbl_UnavailabilityReason.AutoEllipsis = true;
            this.lbl_UnavailabilityReason.BackColor = System.Drawing.Color.White;
            this.lbl_UnavailabilityReason.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_UnavailabilityReason.Location = new System.Drawing.Point(0, 0);
            this.lbl_UnavailabilityReason.Name = "lbl_UnavailabilityReason";
            this.lbl_UnavailabilityReason.Size = new System.Drawing.Size(150, 17);
            this.lbl_UnavailabilityReason.TabIndex = 1;
            this.lbl_UnavailabilityReason.Text = "Select";
            this.lbl_UnavailabilityReason.Click += new System.EventHandler(this.lbl_UnavailabilityReason_Click);
            this.lbl_UnavailabilityReason.MouseEnter += new System.EventHandler(this.lbl_UnavailabilityReason_MouseEnter);
            this.lbl_UnavailabilityReason.MouseLeave += new System.EventHandler(this.lbl_UnavailabilityReason_MouseLeave);
            // 
            // lbl_Selected
            // 
            this.lbl_Selected.AutoEllipsis = true;
            this.lbl_Selected.BackColor = System.Drawing.Color.White;
            this.lbl_Selected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Selected.Image = global::RainbowDockDesktopApp.Properties.Resources.vACD_TickGreen;
            this.lbl_Selected.Location = new System.Drawing.Point(150, 0);
            this.lbl_Selected.Name = "lbl_Selected";
            this.lbl_Selected.Size = new System.Drawing.Size(24, 17);
            this.lbl_Selected.TabIndex = 2;
            this.lbl_Selected.Visible = false;
            this.lbl_Selected.Click += new System.EventHandler(this.lbl_UnavailabilityReason_Click);
            // 
            // ContextMenuCustom_Reason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_Selected);
            this.Controls.Add(this.lbl_UnavailabilityReason);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ContextMenuCustom_Reason";
            this.Size = new System.Drawing.Size(175, 17);
            this.ResumeLayout(false);

        }

        #endregion
        private string UnReason = string.Empty;
        public System.Windows.Forms.Label lbl_Selected;
        private System.Windows.Forms.Label lbl_UnavailabilityReason;
        private bool IsBtnProcessing;
    }
}
