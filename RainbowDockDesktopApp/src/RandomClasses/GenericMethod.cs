/*
 * Small static helpers: the running assembly's version and a user agent built from it, the
 * websocket scheme for the primary or secondary server, a licence check per tab, readable texts
 * for two websocket-sharp close reasons, a full name joined from its parts, and the clearing of a
 * control list with disposal of the removed controls. Each but the last catches its own
 * exceptions and returns its default value instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using JsonMessagesRainbow;

namespace RainbowDockDesktopApp.RandomClasses
{
    public class GenericMethod
    {
        public static string Get_AppVersion_Current()
        {
            string AppVersion = "1.0.0.0";
            try
            {
                AppVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return AppVersion;
        }

        /// <summary>
        /// Takes every control off the collection and disposes it, so replaced rows do not keep
        /// their window handles.
        /// </summary>
        public static void ClearAndDispose(Control.ControlCollection controls)
        {
            Control[] oldControls = controls.Cast<Control>().ToArray();
            controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                oldControl.Dispose();
            }
        }

        public static string Get_UserAgent_ForWebRequest()
        {
            string userAgent = "RainbowDock/";

            try
            {
                String AppVersion = Get_AppVersion_Current();

                userAgent += AppVersion;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return userAgent;
        }

        public static string GetWebsocket_URL_Protocol(bool isServerPrimary)
        {
            string URL_Protocol = "ws://";
            try
            {
                bool SecureWS = false;

                SecureWS = FormMain.controller.mainSettings.DockServerSecureWS_Primary;
                if (isServerPrimary == false)
                {
                    SecureWS = FormMain.controller.mainSettings.DockServerSecureWS_Secondary;
                }

                if (SecureWS)
                {
                    URL_Protocol = "wss://";
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return URL_Protocol;
        }

        /// <summary>
        /// ACD and CRM need both their activated and available flags set in License. BLF and any
        /// other tab keep both flags true and so always pass. An exception, such as reading from a
        /// null License for ACD or CRM, returns false.
        /// </summary>
        public static bool isTab_HasLicense(Tabs tab, LicenseResponse License)
        {
            bool isTab_HasLic = false;
            try
            {
                bool isActivated = true;
                bool isAvailable = true;

                if (tab == Tabs.ACD)
                {
                    isActivated = License.ACDActivated;
                    isAvailable = License.IsACDAvailable;
                }
                else if (tab == Tabs.BLF)
                {
                }
                else if (tab == Tabs.CRM)
                {
                    isActivated = License.CRMActivated;
                    isAvailable = License.IsCRMAvailable;
                }

                if (isActivated && isAvailable)
                {
                    isTab_HasLic = true;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return isTab_HasLic;
        }

        /// <summary>
        /// Matches the reason text exactly; any other text, including null, gives an empty string.
        /// </summary>
        public static string GetWebSocket_Reason(string Reason)
        {
            string sReason = string.Empty;
            try
            {
                if (Reason == "An exception has occurred while connecting.")
                {
                    sReason = "Could not connect to websocket server.";
                }
                else if (Reason == "An exception has occurred while receiving.")
                {
                    sReason = "Connection to websocket server is closed.";
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return sReason;
        }

        /// <summary>
        /// Trims each part and joins them with one space; the final Trim drops that space when the
        /// last name is blank. Example: (" Ann ", null) gives "Ann", (" Ann ", "Lee") gives "Ann
        /// Lee", and two blanks give "".
        /// </summary>
        public static string GetFullName(string fName, string lName)
        {
            string sFullName = string.Empty;
            try
            {
                string Fullname = "";

                if (!string.IsNullOrWhiteSpace(fName))
                {
                    Fullname = fName.Trim() + " ";
                }
                if (!string.IsNullOrWhiteSpace(lName))
                {
                    Fullname += lName.Trim();
                }

                sFullName = Fullname.Trim();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return sFullName;
        }
    }
}
