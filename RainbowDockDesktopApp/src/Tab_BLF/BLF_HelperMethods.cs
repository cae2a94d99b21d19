/*
 * Static helpers that prepare the busy-lamp panel's data from a UserSettings object and Rainbow
 * contacts. The filter and sort methods work in place on the BLFGroupEntity objects held in
 * user_Settings.BLFGroups and return a new outer list around them. The static isShowAll_Users flag
 * is set by each selection filter call. The GetValid_* readers each pick one phone
 * number from a contact, and Get_RbwContact combines them into a BLFContactCls. GetCopy and
 * Validate_DBSettings produce a JSON deep copy of the settings and fill in defaults for the stored
 * panel settings. Every method logs and swallows its own exceptions, so callers get a default
 * value instead of an exception.
 */
using JsonMessagesRainbow;
using LogApp;
using Rainbow.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Net.Mime.MediaTypeNames;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public class BLF_HelperMethods
    {
        /// <summary>
        /// Returns true only when GroupId is listed in selectedBLFGroups. A null selectedBLFGroups
        /// throws inside the try, so the error is logged and false is returned.
        /// </summary>
        public static bool isSelected_Group(UserSettings user_Settings, int GroupId) {
            bool IsFound = false;
            try
            {

                if (user_Settings.selectedBLFGroups.Contains(GroupId))
                {
                    IsFound = true;
                }
               
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return IsFound;
        }

        /// <summary>
        /// Returns true only when the group is selected and at least one selectedBLFUsers entry
        /// pairs UserID with that GroupID. A user picked under another group does not count.
        /// Building a distinct id list first does not change the result, since Contains ignores
        /// duplicates.
        /// </summary>
        public static bool isSelected_User(UserSettings user_Settings, int UserID, int GroupID)
        {
            bool IsFound = false;
            try
            {                
                if (user_Settings.selectedBLFGroups.Contains(GroupID))
                {
                   List<SelectedBLFUsers> ss_List = user_Settings.selectedBLFUsers.Where(x => x.selectedBLFGroupId == GroupID).ToList(); 
                   List<int> SelectedUserIds = new List<int>();
                    foreach (SelectedBLFUsers s in ss_List)
                    {
                        if (!SelectedUserIds.Contains(s.selectedBLFUserId))
                            SelectedUserIds.Add(s.selectedBLFUserId);

                    }
                    if (SelectedUserIds.Contains(UserID))
                    {
                        IsFound = true;
                    }
                }

            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return IsFound;
        }
        /// <summary>
        /// Keeps users whose DisplayName or phonePbx contains KeyWord, ignoring case.
        /// </summary>
        public static List<BLFGroupEntity> Fiter_Contacts_KeyWord(UserSettings user_Settings, string KeyWord)
        {
            List<BLFGroupEntity> l_Groups = new List<BLFGroupEntity>();
            try
            {
                Log4Net.WriteLog("BLF Fitering Contacts WRT KeyWord", LogType.ERROR);
                // The assignment copies the reference, not the list, so the filter below
                // permanently replaces BLFGroupUsers on the groups stored in user_Settings. A
                // second call can only narrow the result further.
                List<BLFGroupEntity> bCopy = user_Settings.BLFGroups;
                foreach (BLFGroupEntity g in bCopy)
                {
                    // A user whose DisplayName or phonePbx is null throws here. The catch then
                    // returns an empty list, although the groups already processed stay filtered.
                    g.BLFGroupUsers = g.BLFGroupUsers.Where(x => x != null && (x.DisplayName.ToLower().Contains(KeyWord.ToLower()) || x.phonePbx.ToLower().Contains(KeyWord.ToLower()))).ToList();
                }
                l_Groups = new List<BLFGroupEntity>(bCopy);
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return l_Groups;
        }

        /// <summary>
        /// Narrows the groups to the selected ones, then narrows each group to its selected users,
        /// and always removes the signed-in user. For example, with selected groups {2} and a
        /// selection of users 7 and 9 in group 2, only group 2 is kept, holding users 7 and 9 minus
        /// the signed-in user's UserId.
        /// </summary>
        public static List<BLFGroupEntity> Fiter_SelectedContacts(UserSettings user_Settings)
        {
            List<BLFGroupEntity> l_Groups = new List<BLFGroupEntity>();
            try
            {
                Log4Net.WriteLog("BLF Fitering Selected Contacts ", LogType.ERROR);
                List<BLFGroupEntity> bCopy = user_Settings.BLFGroups;
                // With no group selected, every group is kept with all its users.
                isShowAll_Users = true;
                if(user_Settings.selectedBLFGroups != null && user_Settings.selectedBLFGroups.Count > 0)
                {
                    bCopy = bCopy.Where(x =>  user_Settings.selectedBLFGroups.Contains(x.BLFGroupId)).ToList();
                    // The flag is static and shared by every caller.
                    isShowAll_Users = false;
                }
                foreach(BLFGroupEntity group in bCopy)
                {
                    if (!isShowAll_Users)
                    {
                        List<SelectedBLFUsers> ss_List = user_Settings.selectedBLFUsers.Where(x => x.selectedBLFGroupId == group.BLFGroupId).ToList();
                        List<int> SelectedUserIds = new List<int>();
                        foreach (SelectedBLFUsers s in ss_List)
                        {
                            if (!SelectedUserIds.Contains(s.selectedBLFUserId))
                                SelectedUserIds.Add(s.selectedBLFUserId);

                        }
                        group.BLFGroupUsers = group.BLFGroupUsers.Where(x => SelectedUserIds.Contains(x.UserId)).ToList();
                    }
                    // This runs whether or not a selection exists, so the signed-in user never
                    // appears in the returned groups.
                    group.BLFGroupUsers = group.BLFGroupUsers.Where(x => x.UserId != user_Settings.UserId).ToList();
                }
                l_Groups = new List<BLFGroupEntity>(bCopy);
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return l_Groups;
        }
         
        /// <summary>
        /// Sorts each group's users in place, by extension when BLFContactsSortBy is "Extension"
        /// and by DisplayName otherwise. List.Sort wraps a comparer exception, such as a
        /// non-numeric extension, in InvalidOperationException. That exception is caught, so an
        /// empty list is returned, but the groups already sorted stay sorted.
        /// </summary>
        public static List<BLFGroupEntity> Sort_SelectedContacts(UserSettings user_Settings)
        {
            List<BLFGroupEntity> l_Groups = new List<BLFGroupEntity>(); 
            try
            {
                Log4Net.WriteLog("BLF Sorting Selected Contacts ", LogType.ERROR);
                List<BLFGroupEntity> bCopy = user_Settings.BLFGroups;                
                foreach (BLFGroupEntity group in bCopy)
                {
                    if (user_Settings.BLFContactsSortBy == "Extension")
                    {
                        IComparer<UsersEntity> sortByExt = new SortByExt_UsersEntity();
                        group.BLFGroupUsers.Sort(sortByExt);
                    }
                    else
                    {
                        // CompareTo on strings uses the current culture, so the name order follows
                        // the UI culture's collation. A null DisplayName on the left side throws.
                        group.BLFGroupUsers.Sort((a, b) => a.DisplayName.CompareTo(b.DisplayName));
                    }
                }
                l_Groups = new List<BLFGroupEntity>(bCopy);
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return l_Groups;
        }
        /// <summary>
        /// Starts true. Fiter_SelectedContacts sets it false while any group is selected, and then
        /// its user-level filtering applies.
        /// </summary>
        public static bool isShowAll_Users = true;
        /// <summary>
        /// Keeps only group users whose Username is a suffix of some contact's LoginEmail. The
        /// outer list is copied but the groups are shared, so removals also change the
        /// BLFGroupUsers lists of the groups passed in. On an exception the result is null, unlike
        /// the other filters, which return an empty list.
        /// </summary>
        public static List<BLFGroupEntity> RemoveUsers_NotIn_MyContacts(List<Rainbow.Model.Contact> _contacts, List<BLFGroupEntity> bLFGroups)
        {
            List<BLFGroupEntity> l_Groups = null;
            try
            {
                Log4Net.WriteLog("BLF Applying RemoveUsers_NotIn_MyContacts ", LogType.ERROR);
                List<BLFGroupEntity> bCopy = new List<BLFGroupEntity>(bLFGroups) ;
                for (int g = 0; g < bCopy.Count; g++)
                {
                    List<UsersEntity> GroupUsers = bCopy[g].BLFGroupUsers;
                    if (GroupUsers != null && GroupUsers.Count > 0)
                    {
                        for (int u = 0; u < GroupUsers.Count; u++)
                        {
                            // EndsWith is an ordinal, case-sensitive suffix test, so a username
                            // that differs only in letter case from the contact's email does not
                            // match. A contact with a null LoginEmail throws.
                            var a = _contacts.Where(x => x.LoginEmail.EndsWith(GroupUsers[u].Username));
                            if (a == null)
                            {
                                bCopy[g].BLFGroupUsers.RemoveAt(u);
                                // Stepping u back after RemoveAt keeps the next user from being
                                // skipped. For [A, B] with A unmatched: u=0 removes A, u becomes
                                // -1, the loop raises it to 0, and B, now at index 0, is checked.
                                u--;
                            }
                            else if (a.ToList().Count < 1)
                            {
                                bCopy[g].BLFGroupUsers.RemoveAt(u);
                                u--;
                            }
                        }
                    }
                }
                l_Groups = new List<BLFGroupEntity>(bCopy);
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return l_Groups;
        }
        /// <summary>
        /// Returns the InternalNumber of the first system-provided phone entry that has one.
        /// Returns an empty string when there are no numbers, when no entry qualifies, or when
        /// contact is null.
        /// </summary>
        public static String GetValid_InternalNumber(Contact contact)
        {
            String internalNumber = String.Empty;
            try
            {
                if (contact.PhoneNumbers != null && contact.PhoneNumbers.Count > 0)
                {
                    foreach (PhoneNumber p_n in contact.PhoneNumbers)
                    {
                        if (p_n.IsFromSystem)
                        {
                            if (p_n.InternalNumber != null)
                            {
                                internalNumber = p_n.InternalNumber;
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return internalNumber;
        }
        /// <summary>
        /// Takes the first entry whose Type is exactly "work" and whose Number is not blank. The
        /// comparison is case-sensitive.
        /// </summary>
        public static String GetValid_WorkNumber(Contact contact)
        {
            String WorkNumber = String.Empty;
            try
            {
                if (contact.PhoneNumbers != null && contact.PhoneNumbers.Count > 0)
                {
                    foreach (PhoneNumber p_n in contact.PhoneNumbers)
                    {
                        if (p_n.Type == "work" && !string.IsNullOrWhiteSpace(p_n.Number))
                        {
                            WorkNumber = p_n.Number;
                            break;
                        }
                    }

                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return WorkNumber;
        }
        /// <summary>
        /// A mobile number here is an entry with Type "home" and DeviceType "mobile". An entry with
        /// Type "work" and DeviceType "mobile" is not picked.
        /// </summary>
        public static String GetValid_MobileNumber(Contact contact)
        {
            String MobileNumber = String.Empty;
            try
            {
                if (contact.PhoneNumbers != null && contact.PhoneNumbers.Count > 0)
                {
                    foreach (PhoneNumber p_n in contact.PhoneNumbers)
                    {
                        if (p_n.Type == "home")
                        {
                            if (p_n.DeviceType == "mobile")
                            {
                                if (p_n.Number != null)
                                {
                                    MobileNumber = p_n.Number;
                                    break;
                                }
                                
                            }                            

                        }
                    }

                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return MobileNumber;
        }
        /// <summary>
        /// Mirrors GetValid_MobileNumber but requires DeviceType "landline". An empty but non-null
        /// Number is accepted.
        /// </summary>
        public static String GetValid_HomeNumber(Contact contact)
        {
            String HomeNumber = String.Empty;
            try
            {
                if (contact.PhoneNumbers != null && contact.PhoneNumbers.Count > 0)
                {
                    foreach (PhoneNumber p_n in contact.PhoneNumbers)
                    {
                        if (p_n.Type == "home")
                        {

                            if (p_n.DeviceType == "landline")
                            {
                                if (p_n.Number != null)
                                {
                                    HomeNumber = p_n.Number;
                                    break;
                                }
                                
                            }

                        }
                    }

                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return HomeNumber;
        }

        /// <summary>
        /// Builds the panel's view of a contact, with the four numbers filled by the GetValid_*
        /// helpers. If contact is null, the first assignment throws, so an empty BLFContactCls is
        /// returned.
        /// </summary>
        public static BLFContactCls Get_RbwContact(Contact contact)
        {
            BLFContactCls blfContact = new BLFContactCls();
            try
            { 
                blfContact.Contact_Id_Rbw = contact.Id;
                blfContact.Username = contact.LoginEmail;
                blfContact.DisplayName = contact.DisplayName;

                blfContact.Phone_PBX = BLF_HelperMethods.GetValid_InternalNumber(contact);
                blfContact.Phone_Work = BLF_HelperMethods.GetValid_WorkNumber(contact);
                blfContact.Phone_Mobile = BLF_HelperMethods.GetValid_MobileNumber(contact);
                blfContact.Phone_Home = BLF_HelperMethods.GetValid_HomeNumber(contact);
                blfContact.contact_Rbw = contact; 
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return blfContact;
        }
         
        /// <summary>
        /// Returns the first entry whose Contact_Id_Rbw equals the given id, or a new empty
        /// BLFContactCls when none matches. An entry with a null Contact_Id_Rbw throws, and the
        /// error is logged.
        /// </summary>
        public static BLFContactCls Select_RbwContact(string Contact_Id_Rbw, List<BLFContactCls> bLFContacts_All)
        {
            BLFContactCls blfContactCls = new BLFContactCls();
            try
            { 
                var list = bLFContacts_All.Where(x => x.Contact_Id_Rbw.Equals(Contact_Id_Rbw)).ToList();
                if (list != null && list.Count > 0)
                {
                    blfContactCls = list[0];
                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return blfContactCls;
        }
        /// <summary>
        /// Serializing to JSON and back gives a copy that shares no objects with the original, so
        /// filters that work in place can run on it. Members that Json.NET does not serialize come
        /// back with their defaults. On failure, a fresh default UserSettings is returned.
        /// </summary>
        public static UserSettings GetCopy(UserSettings user_Settings)
        {
            UserSettings local_Settings = new UserSettings();
            try
            {
                local_Settings = Newtonsoft.Json.JsonConvert.DeserializeObject<UserSettings>(Newtonsoft.Json.JsonConvert.SerializeObject(user_Settings));
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return local_Settings;
        }

        /// <summary>
        /// Replaces missing or unknown values with defaults: sort by "Name", call controls "ON",
        /// show-on-ringing "0". local_Settings is the same object that was passed in, so the
        /// caller's settings are changed too.
        /// </summary>
        public static UserSettings Validate_DBSettings(UserSettings user_Settings)
        {
            UserSettings local_Settings = new UserSettings();
            try
            {
                
                local_Settings = user_Settings;
                // ================================================= Validations ============================================= //
                if (string.IsNullOrWhiteSpace(local_Settings.BLFContactsSortBy) || local_Settings.BLFContactsSortBy != "Extension" && local_Settings.BLFContactsSortBy != "Name")
                {
                    Log4Net.WriteLog("Validating BLFContactsSortBy setting BLFContactsSortBy [ Name ]", LogType.ERROR);
                    local_Settings.BLFContactsSortBy = "Name";
                }
                if (string.IsNullOrWhiteSpace(local_Settings.BLFCallControlsState) || local_Settings.BLFCallControlsState != "ON" && local_Settings.BLFCallControlsState != "OFF" && local_Settings.BLFCallControlsState != "AUTO")
                {
                    Log4Net.WriteLog("Validating BLFCallControlsState setting BLFCallControlsState [ ON ]", LogType.ERROR);
                    local_Settings.BLFCallControlsState = "ON";
                }
                if (string.IsNullOrWhiteSpace(local_Settings.BLFShowOnRinging) || local_Settings.BLFShowOnRinging != "1" && local_Settings.BLFShowOnRinging != "0")
                {
                    Log4Net.WriteLog("Validating BLFShowOnRinging setting BLFShowOnRinging [ 0 ]", LogType.ERROR);
                    local_Settings.BLFShowOnRinging = "0";
                }

            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return local_Settings;
        }
        
    }
   
}
