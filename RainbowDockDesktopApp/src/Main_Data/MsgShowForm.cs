/*
 * Shows a borderless message window with a title, a body text and an optional licence-tier icon
 * with its caption. The constructor builds the controls and passes its three strings straight to
 * SetData. SetData moves to the UI thread when needed, fills the labels and hands the icon text to
 * SetIcon to pick an image. SetSizeAndLocation has an event-handler signature, so it can be
 * subscribed to any EventHandler event to re-centre the window. Every method logs and swallows its
 * own exceptions, so a failure leaves the window partly filled instead of reaching the caller.
 */
using System;
using System.Windows.Forms;
using RainbowDockDesktopApp.Properties;
using LogApp;

namespace RainbowDockDesktopApp.Main_Data
{
    public partial class MsgShowForm : Form
    {
        #region mEMBER VARIABLES

        public MsgShowForm(string _MsgTitle, string _IconText, string _MsgText)
        {
            try
            {
                InitializeComponent();
                // SetData must run after InitializeComponent, because it writes to labels that
                // only exist once that call has created them.
                SetData(_MsgTitle, _IconText, _MsgText);
            }
            catch (Exception err)
            {
                // A failure here is only logged, so the caller still receives a form object whose
                // labels may be unset.
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Delegate with the same shape as SetData, so Invoke can call SetData again on the thread
        /// that owns the form.
        /// </summary>
        private delegate void DSetData(string MsgTitle, string IconText, string MsgText);
        private void SetData(string _MsgTitle, string _IconText, string _MsgText)
        {
            try
            {
                // Invoke blocks until the UI thread runs the repeated call, and that call takes
                // the else branch because InvokeRequired is false there.
                if (InvokeRequired) { Invoke(new DSetData(this.SetData), new object[] { _MsgTitle, _IconText, _MsgText }); }
                else
                {
                    lbl_MsgTitle.Text = _MsgTitle;
                    lbl_Msg.Text = _MsgText;
                    SetIcon(_IconText);
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        private void SetIcon(string _IconText)
        {
            try
            {
                // Cleared first so that a blank input leaves no earlier caption behind.
                lbl_IconText.Text = string.Empty;
                // Null, empty or whitespace-only text hides both the caption and the icon;
                // otherwise their visibility is left as the designer set it.
                if (string.IsNullOrWhiteSpace(_IconText))
                {
                    lbl_IconText.Visible = false;
                    lbl_MsgIcon.Visible = false;
                }
                else
                {
                    lbl_IconText.Text = _IconText;
                    // Matching is exact and case-sensitive against the enum member names, e.g.
                    // "Business" selects Lic_Business but "business" does not.
                    if (_IconText == RainbowAccountHandler.LicenseType_Rbw.Essential.ToString())
                    {
                        lbl_MsgIcon.Image = Resources.Lic_Essential;
                    }
                    else if (_IconText == RainbowAccountHandler.LicenseType_Rbw.Business.ToString())
                    {
                        lbl_MsgIcon.Image = Resources.Lic_Business;
                    }
                    else if (_IconText == RainbowAccountHandler.LicenseType_Rbw.Enterprise.ToString())
                    {
                        lbl_MsgIcon.Image = Resources.Lic_Enterprise;
                    }
                    else if (_IconText == RainbowAccountHandler.LicenseType_Rbw.Conference.ToString())
                    {
                        lbl_MsgIcon.Image = Resources.Lic_Conference;
                    }
                    else
                    {
                        // Any other non-blank text falls through to the Lic_Room image and is
                        // still shown as the caption.
                        lbl_MsgIcon.Image = Resources.Lic_Room;
                    }
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        #endregion mEMBER VARIABLES


        #region mEMBER FUNCTIONS

        // Active Form Size and Location
        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                // Re-centres the form over its parent or owner; sender and e are ignored.
                CenterToParent();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }


        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        #endregion mEMBER FUNCTIONS

    }
}
