/*
 * Fills a warning panel with a localized heading and description for a licence error type, looked
 * up in the string resources by key, and writes both texts to the error log.
 */
using System;
using System.Windows.Forms;
using RainbowDockDesktopApp.Lang_Files;
using LogApp;
using RainbowDockDesktopApp.RandomClasses;

namespace RainbowDockDesktopApp.Main_Data
{
    public partial class UControl_LicenseError : UserControl
    {
        public UControl_LicenseError()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }
        public void Set_LicenseError(LicenseErrorType ErrorType)
        {
            try
            {
                string str_ErrorHeading = string.Empty;
                string str_ErrorDescription = string.Empty;
                // Only Type001 and Type002 have texts; any other value leaves both strings empty,
                // so the labels are blanked and the log line shows empty brackets.
                if (ErrorType == LicenseErrorType.Type001)
                {
                    str_ErrorHeading = ResourceStrings.GetStr_FromResources("LicenseError001Heading");
                    str_ErrorDescription = ResourceStrings.GetStr_FromResources("LicenseError001");
                }
                else if (ErrorType == LicenseErrorType.Type002)
                {
                    str_ErrorHeading = ResourceStrings.GetStr_FromResources("LicenseError002Heading");
                    str_ErrorDescription = ResourceStrings.GetStr_FromResources("LicenseError002");
                }

                // Logged before the labels are set, so the record is written even if updating a
                // label throws.
                Log4Net.WriteLog(" ErrorType: [ " + ErrorType + " ] Heading: [ " + str_ErrorHeading +
                    " ] LicenseError: [ " + str_ErrorDescription + " ]", LogType.Error);

                lbl_ErrorHeading.Text = str_ErrorHeading;
                lbl_Error.Text = str_ErrorDescription;
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }
    }
}
