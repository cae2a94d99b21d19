/*
 * Holds a CRM contact's id, names, email and matched number, with every text field defaulting to
 * an empty string. The constructor copies only non-null arguments, and setNames then makes the
 * name fields consistent. A full name fills in a missing first or last name; without one, the full
 * name is built from the first and last names.
 */
using System;

using RainbowDockDesktopApp.Tab_CRM;

namespace RainbowDockDesktopApp.RandomClasses
{
    public class vContactInfo
    {
        public CRM CRMinUse;
        public string ContactID = string.Empty;
        public string Fullname = string.Empty;
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        public string Email = string.Empty;
        public string Number_Format_CallEvent = string.Empty;
        public string Number_Format_CRM = string.Empty;

        /// <summary>
        /// Null arguments leave the empty defaults in place, which keeps the Trim calls in setNames
        /// from meeting null. _MachedNumber is stored as Number_Format_CRM; Number_Format_CallEvent
        /// is not set here.
        /// </summary>
        public vContactInfo(string _ContactID, string _Fullname, string _FirstName, string _LastName, string _Email, string _MachedNumber, CRM _CRMinUse)
        {
            try
            {
                if (_ContactID != null) { ContactID = _ContactID; }
                if (_Fullname != null) { Fullname = _Fullname; }
                if (_Email != null) { Email = _Email; }
                CRMinUse = _CRMinUse;

                if (_FirstName != null) { FirstName = _FirstName; }
                if (_LastName != null) { LastName = _LastName; }

                // Number from CRM
                if (_MachedNumber != null) { Number_Format_CRM = _MachedNumber; }

                setNames();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Runs once from the constructor, after all fields are assigned.
        /// </summary>
        private void setNames()
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(Fullname))
                {
                    // The appended space means IndexOf always finds a space, so a one-word name
                    // such as "Ann" goes whole to FirstName as "Ann" and LastName gets the empty
                    // rest. Example: "Ann Lee" becomes "Ann Lee " with the space at 3, giving
                    // FirstName "Ann" and LastName "Lee" with the padding trimmed. Names that
                    // were given explicitly are kept.
                    string Fullname_Temp = Fullname + " ";

                    if (FirstName.Trim() == string.Empty)
                    {
                        FirstName = Fullname_Temp.Substring(0,
                            Fullname_Temp.IndexOf(' '));
                    }

                    if (LastName.Trim() == string.Empty)
                    {
                        LastName = Fullname_Temp.Substring(
                            Fullname_Temp.IndexOf(' ') + 1).TrimEnd();
                    }

                    LogApp.Log4Net.WriteLog(
                        "ContactGenericInfo" +
                        " [  Fullname : [" + Fullname +
                        "].Fullname_Temp : [" + Fullname_Temp +
                        "]. FirstName : [" + FirstName +
                        "]. LastName : [" + LastName +
                        "]. Email : [" + Email +
                        "].  ]",
                        LogApp.LogType.DEBUG
                        );
                }
                else
                {
                    string Fullname_Temp = string.Empty;
                    // Example: FirstName " Ann " with LastName "Lee" gives "Ann Lee"; only one of
                    // them gives that one trimmed; neither gives an empty Fullname.
                    if (!String.IsNullOrWhiteSpace(FirstName) && !String.IsNullOrWhiteSpace(LastName))
                    {
                        Fullname_Temp = FirstName.Trim() + " " + LastName.Trim();
                    }
                    else if (!String.IsNullOrWhiteSpace(FirstName))
                    {
                        Fullname_Temp = FirstName.Trim();
                    }
                    else if (!String.IsNullOrWhiteSpace(LastName))
                    {
                        Fullname_Temp = LastName.Trim();
                    }

                    LogApp.Log4Net.WriteLog(
                        "ContactGenericInfo" +
                        " [  Fullname : [" + Fullname +
                        "].Fullname_Temp : [" + Fullname_Temp +
                        "]. FirstName : [" + FirstName +
                        "]. LastName : [" + LastName +
                        "]. Email : [" + Email +
                        "].  ]",
                        LogApp.LogType.DEBUG
                        );

                    // Fullname is replaced only in this branch; a non-blank Fullname that was
                    // passed in is never changed.
                    Fullname = Fullname_Temp;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
    }
}
