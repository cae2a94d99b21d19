/*
 * Writes diagnostic log lines for Rainbow presence and contact objects. Write_PresenceLog writes
 * one line per presence and ignores any failure, such as a null argument. Write_ContactLog writes
 * three lines for each contact in the list: its core fields, its emails and its phone numbers.
 * Each contact is handled in its own try, so one faulty entry is logged as an error and the loop
 * goes on with the next.
 */
namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    using LogApp;
    using Rainbow.Model;
    using System;
    using System.Collections.Generic;

    public class RbwAPI_Constants
    {
        public static void Write_PresenceLog(Presence _presence, Contact contact)
        {
            try
            {
                // Any failure while building this line is swallowed, so nothing at all is logged
                // for that presence.
                Log4Net.WriteLog(" [Contact : " + contact.LoginEmail + " ] Id: [ " + contact.Id + " ]   *** Presence : PresenceDetails [ " + _presence.PresenceDetails + " ]   PresenceLevel [ " + _presence.PresenceLevel + " ]   PresencePhone [ " + _presence.PresencePhoneState + " ]   Resource [ " + _presence.Resource + " ]  ", LogType.INFO);
            }
            catch (Exception) { }
        }

        public static void Write_ContactLog(List<Contact> objlist)
        {
            try
            {
                // A null list makes foreach throw; the outer catch logs that and no contact is
                // written.
                foreach (Contact contact in objlist)
                {
                    try
                    {
                        String strEmails = String.Empty;
                        // A null Emails or PhoneNumbers collection leaves only the prefix, such as
                        // "Emails:". Several entries are appended back to back with no separator.
                        if (contact.Emails != null)
                        {
                            foreach (EmailObject email in contact.Emails)
                            {
                                strEmails = strEmails + "[Email:" + email.Email + "] [Type:" + email.Type + "]";
                            }
                        }
                        String strPhoneNumber = String.Empty;
                        if (contact.PhoneNumbers != null)
                        {
                            foreach (PhoneNumber phone in contact.PhoneNumbers)
                            {
                                strPhoneNumber = strPhoneNumber + "[Phone Sysid:" + phone.SystemId + "] [PbxId:" + phone.PbxId + "] [DeviceName:" + phone.DeviceName + "] [DeviceType:" + phone.DeviceType + "] [InternalNumber:" + phone.InternalNumber + "] [IsFromSystem:" + phone.IsFromSystem.ToString() + "] [Number:" + phone.Number + "] [ShortNumber:" + phone.ShortNumber + "] [Type:" + phone.Type + "]";
                            }
                        }

                        // Fields are concatenated directly, so a null string field shows as empty
                        // brackets. A null contact throws here and is logged by the per-contact
                        // catch.
                        String strContact = "[ContactID:" + contact.Id + "] [CompanyId:" + contact.CompanyId + "] [CompanyName:" + contact.CompanyName + "] [DisplayName:" + contact.DisplayName + "] [FirstName:" + contact.FirstName + "] [LastName:" + contact.LastName + "] [Jid_im:" + contact.Jid_im + "] [Jid_tel:" + contact.Jid_tel + "] [JobTitle:" + contact.JobTitle + "] [LoginEmail:" + contact.LoginEmail + "] [NickName:" + contact.NickName + "] [ShowPresence:" + contact.ShowPresence.ToString() + "] [State:" + contact.State + "] [Title:" + contact.Title + "]";
                        String toLogline0 = "Emails:" + strEmails;
                        String toLogline3 = "PhoneNumbers:" + strPhoneNumber;
                        // Three separate log lines are written in a fixed order (contact, emails,
                        // phones), so in the log they stay adjacent only if no other thread writes
                        // in between.
                        Log4Net.WriteLog(strContact, LogType.INFO);
                        Log4Net.WriteLog(toLogline0, LogType.INFO);
                        Log4Net.WriteLog(toLogline3, LogType.INFO);
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

    }
}
