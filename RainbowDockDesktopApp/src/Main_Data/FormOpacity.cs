/*
 * The dimming overlay FormMain shows over itself while a dialog is open: a borderless, half
 * transparent dark form owned by FormMain and kept on its bounds. A click on the overlay brings the
 * open dialog back to the front. CloseForm closes it from any thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LogApp;

namespace RainbowDockDesktopApp.Main_Data
{
    public class FormOpacity : Form
    {
        private readonly Form ownerForm;
        private readonly Form openedForm;

        public FormOpacity(Form _ownerForm, Form _openedForm)
        {
            ownerForm = _ownerForm;
            openedForm = _openedForm;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.5;
            Bounds = ownerForm.Bounds;
            Click += FormOpacity_Click;
        }

        /// <summary>
        /// Follows the owner's size and location.
        /// </summary>
        public void onSizeLocationChange()
        {
            try
            {
                Bounds = ownerForm.Bounds;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void DCloseForm();

        public void CloseForm()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DCloseForm(CloseForm));
                    return;
                }
                Close();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void FormOpacity_Click(object sender, EventArgs e)
        {
            try
            {
                if (openedForm != null && !openedForm.IsDisposed && openedForm.Visible)
                {
                    openedForm.Activate();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
    }
}
