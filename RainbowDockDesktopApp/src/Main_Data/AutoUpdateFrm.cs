/*
 * Shows a small, always-on-top window, centred on screen with no control box, telling the user
 * that updates are downloading. The constructor builds the controls and starts a one-second timer.
 * Each tick moves the progress bar one step, so the bar advances on time alone and is not fed any
 * download data. Errors while building the form or during a tick are logged, not thrown.
 */
namespace RainbowDockDesktopApp.Main_Data
{
    #region Using Directives.
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion
    public class AutoUpdateFrm : Form
    {
        #region Private Components.
        private System.Windows.Forms.Label lbl_Status;
        private ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer_ProgressBar;
        #endregion

        public AutoUpdateFrm()
        {
            try
            {
                this.InitializeComponent();
                // The timer is created inside InitializeComponent, so it can only be started after
                // that call.
                this.timer_ProgressBar.Start();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        private void timer_ProgressBar_Tick(object sender, EventArgs e)
        {
            try
            {
                this.progressBar1.Increment(1);
                // Maximum is left at the ProgressBar default of 100, so starting from 0 the bar is
                // full after 100 ticks; resetting to 1 then gives a repeating 99-second loop.
                if (this.progressBar1.Value == 100)
                {
                    this.progressBar1.Value = 1;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        #region Windows Form Designer generated code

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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer_ProgressBar = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbl_Status
            // 
            this.lbl_Status.AutoSize = true;
            this.lbl_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status.Location = new System.Drawing.Point(38, 43);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(237, 16);
            this.lbl_Status.TabIndex = 5;
            this.lbl_Status.Text = "Rainbow Dock downloading updates...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(41, 67);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(350, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // timer_ProgressBar
            // 
            this.timer_ProgressBar.Interval = 1000;
            this.timer_ProgressBar.Tick += new System.EventHandler(this.timer_ProgressBar_Tick);
            // 
            // AutoUpdateFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 137);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.progressBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoUpdateFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rainbow Dock Update";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
