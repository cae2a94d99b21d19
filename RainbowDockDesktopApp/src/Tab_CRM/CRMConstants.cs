/*
 * Maps a CRM form dropdown value to a URL type name by comparing it with the text of three
 * DropdownValues entries. Any other value, including null, gives "Blank".
 */
using LogApp;

namespace RainbowDockDesktopApp.Tab_CRM
{
    /// <summary>
    /// CRM Constants
    /// </summary>
    public class CRMConstants
    {
        /// <summary>
        /// Get URL Type
        /// </summary>
        public static string Get_CRM_UrlType(string DropdownValue)
        {
            string value = "Blank";
            try
            {
                // Matching is exact and case-sensitive on the ToString text. Each test runs in
                // turn, and the first match decides the result.
                if (DropdownValue == DropdownValues.Form_Contact.ToString())
                { value = "Contact"; }
                else if (DropdownValue == DropdownValues.Form_NewTicket.ToString())
                { value = "New Ticket"; }
                else if (DropdownValue == DropdownValues.Form_LogCall.ToString())
                { value = "Log Call"; }
            }
            catch (System.Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
            return value;
        }
    }
}
