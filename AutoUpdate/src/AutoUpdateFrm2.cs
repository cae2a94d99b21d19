/*
 * Progress window used as a busy indicator: the constructor builds the controls and then starts
 * the timer, and each tick moves the bar one step forward. The bar loops forever and does not
 * track any real progress.
 */
using System;
using System.Windows.Forms;

namespace AutoUpdate
{
    /// <summary>
    /// Main cs for AutoUpdate
    /// </summary>
    public partial class AutoUpdateFrm2 : Form
    {



        /// <summary>
        /// Constructor
        /// </summary>
        public AutoUpdateFrm2()
        {
            try
            {

                InitializeComponent();
                timer_ProgressBar.Start();

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }

        private void timer_ProgressBar_Tick(object sender, EventArgs e)
        {
            try
            {
                this.progressBar1.Increment(1);
                // The bar's default maximum is 100. Resetting it to 1 there starts a new sweep, so
                // one pass is about 99 ticks of 300 ms, roughly 30 seconds.
                if (this.progressBar1.Value == 100)
                {
                    this.progressBar1.Value = 1;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }
    }
}
