/*
 * Decides how help-desk popups open when the main window asks for one: either one reusable window
 * per trigger, or a new window for every request, according to the CRM settings. Option1 follows
 * the display-form setting and Option2 the display-on-hangup setting, and each owns one static
 * reusable window. Both entry points first move onto the main form's UI thread, then map the
 * requested type to a url type for WebPage_Popup. Reusable windows are never really closed: the
 * close is cancelled, the window is blanked and hidden, and the next request navigates it again.
 */
using LogApp;
using System;
using System.Windows.Forms;


namespace RainbowDockDesktopApp.Tab_CRM
{
    public class WebPage_Popup_Controller
    {
            /// <summary>
            /// Delegates matching the entry points' signatures, used to re-invoke them on the UI
            /// thread.
            /// </summary>
            private delegate void dShowWebDelegate_Option1(string _DisplayFormType_Option1, string _ContactID);
            private delegate void dShowWebDelegate_Option2(string _DisplayFormType_Option2, string _ContactID);

            /// <summary>
            /// Static, so every controller instance shares the same two reusable windows. They are
            /// null until first use and are never reset, because closing only hides them.
            /// </summary>
            static private WebPage_Popup webPage_Popup_Option1;
            static private WebPage_Popup webPage_Popup_Option2;

        /// <summary>
        /// Safe to call from any thread: off the main form's thread, it re-invokes itself there and
        /// returns. Any setting value other than DropdownValues.FormOpen_Single opens a new window.
        /// Types other than "Contact", "Log Call" and "New Ticket" do nothing.
        /// </summary>
        public void DisplayForm_Option1(string DisplayFormType_Option1, string ContactID)
        {
            try
            {
                FormMain formMain = FormMain.controller.formMain;  // Get ParentForm<main> as invocablle>
                if (formMain.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run the call.
                    formMain.Invoke(new dShowWebDelegate_Option1(this.DisplayForm_Option1), new object[] { DisplayFormType_Option1, ContactID });
                    return;
                }
                string CRM_SelectedCRM = FormMain.controller.CRMTab_Controller.CRM_Settings.CRM_SelectedCRM; // Navigation setting
                string contactSelectedCID = ContactID;
                string Setting_IsOpenMultiple = FormMain.controller.CRMTab_Controller.CRM_Settings.CRM_DisplayForm_IsOpenMultiple;
                bool enableOpenNewWindow = true;
                if (Setting_IsOpenMultiple == DropdownValues.FormOpen_Single.ToString())
                {
                    enableOpenNewWindow = false;
                }
                if (DisplayFormType_Option1 == @"Contact")  
                {
                    string urlType = @"Contact";
                    try
                    {
                        if (enableOpenNewWindow == false)
                        {
                            OpenForm_Option1(contactSelectedCID, urlType);
                        }
                        else
                        {
                            OpenForm_NewWindow(contactSelectedCID, urlType);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.Error);
                    }
                }
                else if (DisplayFormType_Option1 == @"Log Call")   
                {
                    #region LogCall
                    string urlType = @"Log Call";
                    try
                    {
                        if (enableOpenNewWindow == false)
                        {
                            OpenForm_Option1(contactSelectedCID, urlType);
                        }
                        else
                        {
                            OpenForm_NewWindow(contactSelectedCID, urlType);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.Error);
                    }
                    #endregion
                }
                // --- "New Ticket" works without any Log Call Activity 
                else if (DisplayFormType_Option1 == "New Ticket")  
                {
                    // The caller's contact id is replaced by an empty string; the popup accepts an
                    // empty id only for "New Ticket".
                    try
                    {
                        if (enableOpenNewWindow == false)
                        {
                            OpenForm_Option1(@"", @"New Ticket");
                        }
                        else
                        {
                            OpenForm_NewWindow(@"", @"New Ticket");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.Error);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Same flow as DisplayForm_Option1, but driven by the hangup setting and using its own
        /// reusable window, so a hangup page and a display-form page can be open at the same time.
        /// </summary>
        public void DisplayForm_Option2(string DisplayFormType_Option2, string ContactID) // DisplayOnHangup Option2 
        {
            try
            {
                FormMain formMain = FormMain.controller.formMain;  // Get ParentForm<main> as invocablle>
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new dShowWebDelegate_Option2(this.DisplayForm_Option2), new object[] { DisplayFormType_Option2, ContactID });
                    return;
                }
                string CRM_SelectedCRM = FormMain.controller.CRMTab_Controller.CRM_Settings.CRM_SelectedCRM; // Navigation setting
                string contactSelectedCID = ContactID;

                string Setting_IsOpenMultiple = FormMain.controller.CRMTab_Controller.CRM_Settings.CRM_DisplayOnHangup_IsOpenMultiple;
                bool enableOpenNewWindow = true;
                if (Setting_IsOpenMultiple == DropdownValues.FormOpen_Single.ToString())
                {
                    enableOpenNewWindow = false;
                }
                if (DisplayFormType_Option2 == @"Contact")
                {
                    string urlType = @"Contact";
                    try
                    {
                        if (enableOpenNewWindow == false)
                        {
                            OpenForm_Option2(contactSelectedCID, urlType);
                        }
                        else
                        {
                            OpenForm_NewWindow(contactSelectedCID, urlType);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.Error);
                    }
                }
                else if (DisplayFormType_Option2 == @"Log Call")
                {
                    #region LogCall
                    string urlType = @"Log Call";
                    try
                    {
                        if (enableOpenNewWindow == false)
                        {
                            OpenForm_Option2(contactSelectedCID, urlType);
                        }
                        else
                        {
                            OpenForm_NewWindow(contactSelectedCID, urlType);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.Error);
                    }
                    #endregion
                }
                // --- "New Ticket" works without any Log Call Activity 
                else if (DisplayFormType_Option2 == "New Ticket")
                {
                    try
                    {
                        if (enableOpenNewWindow == false)
                        {
                            OpenForm_Option2(@"", @"New Ticket");
                        }
                        else
                        {
                            OpenForm_NewWindow(@"", @"New Ticket");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.Error);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }



        /// <summary>
        /// Creates the reusable window on the first call and hooks its closing; later calls
        /// navigate the existing window. Show makes a hidden window visible again.
        /// </summary>
        private static void OpenForm_Option1(string ContactID, string urlType)
        {
            try
            {
                string cid = ContactID;
                if (webPage_Popup_Option1 == null)
                {
                    webPage_Popup_Option1 = new WebPage_Popup(cid, urlType);
                    // Hooked once, at creation, so closing never disposes this instance and the
                    // static reference stays valid.
                    webPage_Popup_Option1.FormClosing += OnBrowserClosing_Option1;
                }
                else
                {
                    webPage_Popup_Option1.Navigate(cid, urlType);
                }
                webPage_Popup_Option1.Show();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        private static void OpenForm_Option2(string ContactID, string urlType)
        {
            try
            {
                string cid = ContactID;
                if (webPage_Popup_Option2 == null)
                {
                    webPage_Popup_Option2 = new WebPage_Popup(cid, urlType);
                    webPage_Popup_Option2.FormClosing += OnBrowserClosing_Option2;
                }
                else
                {
                    webPage_Popup_Option2.Navigate(cid, urlType);
                }
                webPage_Popup_Option2.Show();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        /// <summary>
        /// Each call makes an independent window that is not tracked here; it closes normally and
        /// saves its bounds like any other popup.
        /// </summary>
        public static void OpenForm_NewWindow(string ContactID, string urlType)
        {
            try
            {
                WebPage_Popup controller = new WebPage_Popup(ContactID, urlType);
                controller.Show();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }


        /// <summary>
        /// Cancelling the close keeps the static window alive. Navigating with an empty id and
        /// "Blank" sets a plain caption and swaps the page for the no-record label; the next
        /// Navigate call with an id or "New Ticket" brings the browser back.
        /// </summary>
        private static void OnBrowserClosing_Option1(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.WindowsShutDown) return;
            e.Cancel = true;
            webPage_Popup_Option1.Navigate(@"", @"Blank");
            webPage_Popup_Option1.Hide();
        }
        /// <summary>
        /// Same as OnBrowserClosing_Option1, for the hangup window.
        /// </summary>
        private static void OnBrowserClosing_Option2(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.WindowsShutDown) return;
            e.Cancel = true;
            webPage_Popup_Option2.Navigate(@"", @"Blank");
            webPage_Popup_Option2.Hide();
        }


    }

}
