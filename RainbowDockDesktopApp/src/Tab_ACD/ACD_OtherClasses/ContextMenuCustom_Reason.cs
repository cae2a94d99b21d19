/*
 * One clickable row of the unavailability-reason pop-up: a label with the reason text and a tick
 * image that stays hidden until the parent list shows it. Clicking either label sends the reason
 * through the ACD controller for the current agent. It then raises ContextMenuCustom_Hide so the
 * list can close.
 */
using JsonMessagesRainbow;
using LogApp;
using Rainbow;
using Rainbow.SimpleJSON;
using RainbowDockDesktopApp.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD.ACD_OtherClasses
{
    public partial class ContextMenuCustom_Reason : UserControl
    {
        /// <summary>
        /// Keeps the reason in UnReason and shows it on the label; the click handler reads the
        /// label text, not UnReason.
        /// </summary>
        public ContextMenuCustom_Reason(string reason)
        {
            try
            {
                InitializeComponent();
                UnReason = reason;
                lbl_UnavailabilityReason.Text = reason;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }
        /// <summary>
        /// Starts with an empty handler so raising it never meets a null delegate, even with no
        /// subscriber.
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = (e, a) => { };
        private void Hide_Box()
        {
            try
            {
                ContextMenuCustom_Hide(this,new EventArgs());
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Both labels use this handler. The flag is set for the length of the call and cleared in
        /// finally, even after an exception. The reason goes out with the current agent's
        /// extension, false and the phone extension. A blank label sends nothing and leaves the
        /// pop-up open, because hiding only follows a send.
        /// </summary>
        private void lbl_UnavailabilityReason_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsBtnProcessing)
                {
                    IsBtnProcessing = true;

                    string Selected_Reason = lbl_UnavailabilityReason.Text;

                    Log4Net.WriteLog("vACD- Sending UnavailabilityReason Change. UnavailabilityReason [ " + Selected_Reason + " ]", LogApp.LogType.Info);

                    if (!string.IsNullOrWhiteSpace(Selected_Reason))
                    {
                        FormMain.controller.ACDTab_Controller.SendvACD_Available_Msg(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension, false, Selected_Reason, FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension);
                        Hide_Box();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            finally
            {
                IsBtnProcessing = false;
            }
        }

        private void lbl_UnavailabilityReason_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                lbl_UnavailabilityReason.BackColor = SystemColors.MenuHighlight;
                lbl_UnavailabilityReason.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Restores black text on white so a row does not stay highlighted after the pointer
        /// leaves.
        /// </summary>
        private void lbl_UnavailabilityReason_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbl_UnavailabilityReason.BackColor = Color.White;
                lbl_UnavailabilityReason.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }
    }
}
