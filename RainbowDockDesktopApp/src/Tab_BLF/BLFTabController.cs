/*
 * Drives a tab that lists configured colleagues with live presence and keeps its display
 * preferences in step with a server. SetInitials stores the sign-in details and asks the server
 * for saved settings over the shared websocket. The reply, handled in onMessageProcess_Rbw_ForBLF,
 * replaces SettingObj_BLF and starts a fresh sign-in. Contacts found after sign-in come back
 * through ProceedWithFoundContacts, which matches them to group users, prunes unmatched users and
 * redraws before requesting presence. blf_RbwAPI and contacts_FromAPI stay null until those steps
 * run, so earlier calls that use them throw and are only logged.
 */
using JsonMessagesRainbow;
using LogApp;
using Newtonsoft.Json;
using Rainbow.Model;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RainbowAccountHandler;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    /// <summary>
    /// Every public method catches and logs its own exceptions, so a failure at one step abandons
    /// the rest of that method without reaching the caller.
    /// </summary>
    public class BLFTabController
    {
        #region Vars

        public static int tLP_Users_Row_Height = 45;

        /// <summary>
        /// Holds every contact the sign-in returned, not only those matched to a group user, so
        /// presence is requested for all of them.
        /// </summary>
        public List<Rainbow.Model.Contact> contacts_FromAPI;
        private csController controller;
        /// <summary>
        /// Replaced by a new instance on every settings reply.
        /// </summary>
        public BLF_RbwAPIController blf_RbwAPI;
        public BLF_Calls_HandlerAndController bLF_Calls_Controller;
        /// <summary>
        /// Built as a new list on each contact pass and swapped in whole, so anyone holding the old
        /// reference keeps the previous snapshot.
        /// </summary>
        public List<BLFContactCls> bLFContacts_All = new List<BLFContactCls>();

        /// <summary>
        /// Locked on itself while it is copied or while its groups and the contact lists are
        /// swapped in.
        /// </summary>
        public UserSettings SettingObj_BLF = new UserSettings();

        /// <summary>
        /// Empty until SetInitials fills them; the sign-in started by the settings reply reads
        /// them.
        /// </summary>
        public string Rainbow_Username = "";
        public string Rainbow_Password = "";
        public string Rainbow_AppID = "";
        public string Rainbow_AppSecret = "";
        public string Rainbow_Hostname = "";
        /// <summary>
        /// Shown by the controller in the main window title; cleared on close.
        /// </summary>
        public string ExtensionForTitle_BLF = string.Empty;

        /// <summary>
        /// Serialises ProceedWithFoundContacts, so two contact lists arriving together are applied
        /// and drawn one after the other.
        /// </summary>
        public object objLock = new object();
        /// <summary>
        /// Serialises Set_UserPresence, so presence updates reach the user control one at a time.
        /// </summary>
        private object pLock = new object();

        #endregion Vars


        #region INIT and Loads

        /// <summary>
        /// Any exception is only logged, which can leave bLF_Calls_Controller unset.
        /// </summary>
        public BLFTabController(csController _csController)
        {
            try
            {
                this.controller = _csController;

                Load_AppConfig();

                // The call controller gets a back-reference to this object.
                bLF_Calls_Controller = new BLF_Calls_HandlerAndController(this);

                Log4Net.WriteLog("BLF TabController initialized", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void Load_AppConfig()
        {
        }

        /// <summary>
        /// All four steps share one try block; before the first settings reply blf_RbwAPI is null
        /// and the logout is skipped.
        /// </summary>
        public void CloseAll_BLFTab()
        {
            try
            {
                Log4Net.WriteLog("CloseAll_BLFTab", LogType.DEBUG);

                blf_RbwAPI?.LogoutRainbow();
                bLF_Calls_Controller.ClearAllCalls();

                controller.formMain.uControl_BLF1.ClearData_UserControl();
                Set_ExtensionForTitle("");
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Copies under the settings lock so the copy is not taken while
        /// Apply_Contacts_Info_FromAPI swaps groups; if copying throws, an empty UserSettings is
        /// returned rather than null.
        /// </summary>
        public JsonMessagesRainbow.UserSettings GetCopy_UserSettings()
        {
            JsonMessagesRainbow.UserSettings settingsObj_Copy = new JsonMessagesRainbow.UserSettings();
            try
            {
                lock (SettingObj_BLF)
                {
                    settingsObj_Copy = BLF_HelperMethods.GetCopy(SettingObj_BLF);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return settingsObj_Copy;
        }

        #endregion INIT and Loads


        #region Helper_Methods

        /// <summary>
        /// Must run before the settings reply arrives, because that reply starts the sign-in with
        /// the credential fields set here.
        /// </summary>
        public void SetInitials(MainSettings mainSettings)
        {
            try
            {

                if (controller.formMain.InvokeRequired)
                {
                    // Invoke blocks the calling thread until this same method has run again on the
                    // form's thread, where the else branch does the work.
                    dSetInitials d = new dSetInitials(SetInitials);
                    controller.formMain.Invoke(d, new object[] { mainSettings });
                }
                else
                {
                    this.Rainbow_Username = mainSettings.Username_Main;
                    this.Rainbow_Password = mainSettings.Password_Main;

                    // The app info the dock login received, as the dock session uses it.
                    var tmp_appInfo = mainSettings.ServerSettingsResponce.RainbowAppInfo_ResponceObj.appInfo_Dock;
                    Rainbow_AppID = tmp_appInfo.AppID;
                    Rainbow_AppSecret = tmp_appInfo.AppSecret;
                    Rainbow_Hostname = tmp_appInfo.Hostname;

                    // Only sends the request; the reply arrives later through
                    // onMessageProcess_Rbw_ForBLF, which then signs in.
                    Send_MsgToServer_GET_APPSETTINGS();

                    controller.formMain.uControl_BLF1.SetInitials();


                    BLF_HelperMethods.isShowAll_Users = true;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Matches SetInitials' signature so it can be passed to Invoke.
        /// </summary>
        delegate void dSetInitials(MainSettings _mainSettings);



        #endregion Helper_Methods


        #region Rainbow_SIGNALR_EventHandling

        /// <summary>
        /// This method is called when a new message is received on web socket.
        /// e.g. Login is done or new contact is added
        /// </summary>
        /// <param name="objMessage"></param>
        public void onMessageProcess_Rbw_ForBLF(csJsonObject objMessage)
        {
            // Dispatches on the message type string; only the settings reply changes state, while
            // the update replies are just logged.
            try
            {
                //If Websocket messageReceived is for account details
                if (objMessage.Type == JsonRequests.BLF_GET_APPSETTINGS.ToString() || objMessage.Type == JsonRequests.BLF_GET_APPSETTINGS_RESPONCE.ToString())
                {
                    var tmpSetting = JsonConvert.DeserializeObject<UserSettings>(objMessage.Value.ToString());
                    lock (objLock)
                    {
                        // Replaces the whole settings object, so copies taken earlier keep the old
                        // values.
                        this.SettingObj_BLF = tmpSetting;

                        // The validated result replaces the deserialised object again before anything
                        // reads it.
                        this.SettingObj_BLF = BLF_HelperMethods.Validate_DBSettings(this.SettingObj_BLF);
                    }

                    // Each settings reply discards the previous API controller and signs in again
                    // with the stored credentials.
                    this.LoginRainbowApi_ForBLF();

                    // Goes through the static FormMain.controller rather than this.controller to
                    // reach the user control.
                    FormMain.controller.formMain.uControl_BLF1.ApplySettings_DB(this.SettingObj_BLF.BLFCallControlsState);
                }

                else if (objMessage.Type == JsonRequests.BLF_UPDATE_ContactsSortBy.ToString())
                {
                    // The server's answer to a preference update is only logged; the local value
                    // already changed is kept whatever the answer says.
                    string _result = (objMessage.Value).ToString();
                    Log4Net.WriteLog("BLF_UPDATE_ContactsSortBy. Update Responce From Websocket server: [ " + _result + " ]", LogType.ERROR);
                }

                else if (objMessage.Type == JsonRequests.BLF_UPDATE_ShowOnRinging.ToString())
                {
                    string _result = (objMessage.Value).ToString();
                    Log4Net.WriteLog("BLF_UPDATE_ShowOnRinging. Update Responce From Websocket server: [ " + _result + " ]", LogType.ERROR);
                }

                else if (objMessage.Type == JsonRequests.BLF_UPDATE_CallControlsState.ToString())
                {
                    string _result = (objMessage.Value).ToString();
                    Log4Net.WriteLog("BLF_UPDATE_CallControlsState. Update Responce From Websocket server: [ " + _result + " ]", LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Rainbow_SIGNALR_EventHandling


        #region Rainbow_LogIn

        /// <summary>
        /// Creates a new API controller from the fields set in SetInitials and starts its sign-in;
        /// the log line masks the secret but not the username.
        /// </summary>
        private void LoginRainbowApi_ForBLF()
        {
            try
            {
                Log4Net.WriteLog("BLF Login Step 002 : LoginRainbowApi_ForBLF ", LogType.ERROR);

                Log4Net.WriteLog("Connecting to RbwAPIfor BLF: Rainbow_Username [ " + Rainbow_Username + " ]" +
                    "  Rainbow_AppID [ " + Rainbow_AppID +
                    " ]  Rainbow_AppSecret [ *** ]" +
                    "  Rainbow_Hostname [ " + Rainbow_Hostname + " ] ", LogType.ERROR);

                this.blf_RbwAPI = new BLF_RbwAPIController(Rainbow_Username, Rainbow_Password, Rainbow_AppID, Rainbow_AppSecret, Rainbow_Hostname);
                this.blf_RbwAPI.LoginRainbow();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Drawing uses a copy taken after the apply step, so the drawn list already reflects
        /// groups pruned of unmatched users.
        /// </summary>
        public void ProceedWithFoundContacts(List<Contact> _contacts)
        {
            try
            {
                lock (objLock)
                {
                    Apply_Contacts_Info_FromAPI(_contacts);
                    DrawBLFContacts_on_BLFTab(GetCopy_UserSettings());
                    // The title shows the signed-in agent's number; a blank number becomes an
                    // empty title part in Set_ExtensionForTitle.
                    Set_ExtensionForTitle(this.blf_RbwAPI.AgentNumber);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Links each configured group user to the first contact whose login email ends with that
        /// user's Username, then rebuilds the contact list and prunes users with no match. Example:
        /// a group with users A and B where only A matches gives one BLFContactCls and a group
        /// holding only A.
        /// </summary>
        private void Apply_Contacts_Info_FromAPI(List<Contact> _contacts)
        {
            try
            {
                {
                    Log4Net.WriteLog("BLF Applying Contacts_Info_FromAPI ", LogType.ERROR);

                    // Filled locally and published at the end, so readers never see a half-built
                    // list.
                    var _bLFContacts_All = new List<BLFContactCls>();

                    //Retrieving Online Contacts
                    var _selectedBLF_Groups = new List<BLFGroupEntity>(SettingObj_BLF.BLFGroups);
                    if (_selectedBLF_Groups != null)
                    {
                        // The new list holds the same group objects as SettingObj_BLF, so the user
                        // fields set below and the pruning after this loop change the stored
                        // settings directly.
                        foreach (var grp in _selectedBLF_Groups)
                        {
                            // Collects ids of users matched in this group; after the inner loop
                            // only users whose id is in this list stay in the group.
                            var ids_ExistsIn_RbwConatcts = new List<string>();

                            //Foreach Groups filter Rainbow contacts against account contacts
                            foreach (var user in grp.BLFGroupUsers)
                            {
                                // Suffix match: a Username of "b@x" also matches a login email
                                // "ab@x"; when several contacts match, the first in list order is
                                // used.
                                var _targetRbwContact = _contacts.Where(x => x.LoginEmail.EndsWith(user.Username));
                                if (_targetRbwContact != null && _targetRbwContact.ToList().Count > 0)
                                {
                                    var _targetRbwContact_ToUse = _targetRbwContact.ToList()[0];

                                    //Set & Validate Number
                                    user.phonePbx = BLF_HelperMethods.GetValid_InternalNumber(_targetRbwContact_ToUse);

                                    // _displayName and DisplayName get the same value from the
                                    // contact.
                                    user._displayName = Constants_BLF.Get_StringValue(_targetRbwContact_ToUse.DisplayName);
                                    user.DisplayName = user._displayName;
                                    // The id stored here is what the pruning step compares
                                    // against, so a user whose match gives an empty id is still
                                    // kept only if that id was added.
                                    user.id = Constants_BLF.Get_StringValue(_targetRbwContact_ToUse.Id);
                                    user.contactNumber = Constants_BLF.Get_StringValue(user.phonePbx);

                                    //Adding ids in List
                                    ids_ExistsIn_RbwConatcts.Add(user.id);

                                    var _targetBLFContact = BLF_HelperMethods.Get_RbwContact(_targetRbwContact_ToUse);
                                    // The contact is tagged with the group, account and settings
                                    // user; usersEntity is the same object as the group user, so
                                    // later edits to either show in both.
                                    _targetBLFContact.GroupId = grp.BLFGroupId;
                                    _targetBLFContact.AccountId = grp.AccountId;
                                    _targetBLFContact.UserId = SettingObj_BLF.UserId;
                                    _targetBLFContact.usersEntity = user;
                                    _bLFContacts_All.Add(_targetBLFContact);
                                }
                            }

                            //Lets Remove invalid Accounts from this BLF_Group
                            grp.BLFGroupUsers = grp.BLFGroupUsers.Where(x => ids_ExistsIn_RbwConatcts.Contains(x.id)).ToList();
                        }
                    }

                    //Saving Settings Obj: SettingObj_BLF
                    lock (SettingObj_BLF)
                    {
                        // Swapped in under the settings lock together with both contact lists, so
                        // GetCopy_UserSettings sees either the old state or the new one.
                        SettingObj_BLF.BLFGroups = new List<BLFGroupEntity>(_selectedBLF_Groups);

                        this.bLFContacts_All = new List<BLFContactCls>(_bLFContacts_All);
                        this.contacts_FromAPI = new List<Rainbow.Model.Contact>(_contacts);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        #endregion Rainbow_LogIn


        #region BLF_GUI_GRIDs

        /// <summary>
        /// Works on a copy so the keyword and selection filters never remove groups or users from
        /// the stored settings. Steps run keyword filter, selection filter, sort, then load into
        /// the control; presence is requested last so updates find rows already drawn.
        /// </summary>
        public void DrawBLFContacts_on_BLFTab(UserSettings userSettings)
        {
            try
            {
                Log4Net.WriteLog("Drawing Contacts", LogType.DEBUG);

                //Get Copy of userSettings
                var _userSettings_Copy = BLF_HelperMethods.GetCopy(userSettings);

                //Filter Keyword
                string _keyword = FormMain.controller.formMain.uControl_BLF1.Get_KeyWord();
                // A null, empty or whitespace keyword skips keyword filtering.
                if (!string.IsNullOrWhiteSpace(_keyword))
                {
                    _userSettings_Copy.BLFGroups = BLF_HelperMethods.Fiter_Contacts_KeyWord(_userSettings_Copy, _keyword);
                }

                //Filter Online Contacts
                _userSettings_Copy.BLFGroups = BLF_HelperMethods.Fiter_SelectedContacts(_userSettings_Copy);

                //Sorting Contacts
                _userSettings_Copy.BLFGroups = BLF_HelperMethods.Sort_SelectedContacts(_userSettings_Copy);

                //Set Contacts
                FormMain.controller.formMain.uControl_BLF1.LoadDataTo_UserControl(_userSettings_Copy);

                //Requesting Presence
                Get_UserPresence_All(this.contacts_FromAPI);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion BLF_GUI_GRIDs


        #region Rainbow_Get_User_Users_Presence

        /// <summary>
        /// Matches by id suffix and takes the first hit; with no match, indexing the empty list
        /// throws and the error is only logged, so no request is sent.
        /// </summary>
        public void Get_UserPresence(string _contact_RbwID)
        {
            try
            {
                var _contact_Rbw = contacts_FromAPI.Where(x => x.Id.EndsWith(_contact_RbwID)).ToList()[0];

                Log4Net.WriteLog("Requesting User Presence: Name [ " + _contact_Rbw.DisplayName + " ]", LogType.ERROR);

                blf_RbwAPI.Get_AggregatedPresence_FromContact(_contact_Rbw);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The try wraps the whole loop, so a null list or one failing request stops the requests
        /// for the remaining contacts.
        /// </summary>
        public void Get_UserPresence_All(List<Contact> _contacts_Rbw)
        {
            try
            {
                foreach (var _contact_Rbw in _contacts_Rbw)
                {
                    blf_RbwAPI.Get_AggregatedPresence_FromContact(_contact_Rbw);
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Matches the incoming Jid_im by suffix against the stored contacts; a presence for an
        /// unknown contact, or any update before contacts are loaded, is ignored.
        /// </summary>
        public void Set_UserPresence(string Jid_im, Presence _presence)
        {
            try
            {
                lock (pLock)
                {
                    if (this.contacts_FromAPI != null)
                    {
                        var _contact_Rbw_List = contacts_FromAPI.Where(x => x.Jid_im.EndsWith(Jid_im)).ToList();

                        if (_contact_Rbw_List != null && _contact_Rbw_List.Count > 0)
                        {
                            var _contact_Rbw = _contact_Rbw_List[0];

                            Log4Net.WriteLog("Presence Update: DisplayName [ " + _contact_Rbw.DisplayName + " ]" +
                                "  PresenceDetails [ " + _presence.PresenceDetails + " ]" +
                                "  PresenceLevel [ " + _presence.PresenceLevel + " ]" +
                                "     _presence.Resource[ " + _presence.Resource + " ] ", LogType.ERROR);

                            // The control receives both the presence and the matched contact so it
                            // can find the row to update.
                            FormMain.controller.formMain.uControl_BLF1.Set_UserPresence(_presence, _contact_Rbw);
                        }
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Refreshes rows for users whose stored server settings carry a call forward status. The
        /// table is cloned first so changes to the shared table during the loop cannot break the
        /// enumeration.
        /// </summary>
        public void ReSet_UserPresence_FromServer_All()
        {
            try
            {
                if (controller.mainSettings.AllUsersSettings != null)
                {
                    var ht = (Hashtable)controller.mainSettings.AllUsersSettings.Clone();
                    if (ht.Count > 0)
                    {
                        foreach (string key in ht.Keys)
                        {
                            // Each value is a JSON string of an Rbw_UserSetting; the foreach casts
                            // every key to string, so a key of another type would throw and end
                            // the loop.
                            string fnExtension = ht[key].ToString();
                            var _user_Mongo = JsonConvert.DeserializeObject<Rbw_UserSetting>(fnExtension);
                            if (_user_Mongo != null && _user_Mongo.CallForward_Status != null)
                            {
                                Log4Net.WriteLog("Presence Update: Username [ " + _user_Mongo.Username + " ] ", LogType.ERROR);

                                // contacts_FromAPI is not null-checked here, so before contacts
                                // load this throws and the whole refresh is skipped.
                                var _contact_Rbw_List = contacts_FromAPI.Where(x => x.LoginEmail.EndsWith(_user_Mongo.Username)).ToList();
                                if (_contact_Rbw_List != null && _contact_Rbw_List.Count > 0)
                                {
                                    var _contact_Rbw = _contact_Rbw_List[0];

                                    FormMain.controller.formMain.uControl_BLF1.Set_UserPresence( _contact_Rbw);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Rainbow_Get_User_Users_Presence


        #region UISettings Method

        /// <summary>
        /// Uses a settings copy to compare; an unchanged value sends nothing and skips the redraw.
        /// When it differs, the live object is updated, the copy is sent to the server and the list
        /// is redrawn with the new order.
        /// </summary>
        public void ApplySettings_ContactsSortBy(string BLFContactsSortBy)
        {
            try
            {
                var _copyObj = GetCopy_UserSettings();
                if (_copyObj.BLFContactsSortBy != BLFContactsSortBy)
                {
                    // Written outside the settings lock, while the copy above was taken inside it.
                    SettingObj_BLF.BLFContactsSortBy = BLFContactsSortBy;

                    _copyObj.BLFContactsSortBy = BLFContactsSortBy;
                    Send_MsgToServer_UPDATE_ContactsSortBy(_copyObj);

                    DrawBLFContacts_on_BLFTab(_copyObj);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Same pattern as the sort setting, but nothing is redrawn because this setting does not
        /// change which rows are shown.
        /// </summary>
        public void ApplySettings_ShowOnRinging(string ShowOnRinging)
        {
            try
            {
                var _copyObj = GetCopy_UserSettings();
                if (_copyObj.BLFShowOnRinging != ShowOnRinging)
                {
                    SettingObj_BLF.BLFShowOnRinging = ShowOnRinging;

                    _copyObj.BLFShowOnRinging = ShowOnRinging;
                    Send_MsgToServer_UPDATE_ShowOnRinging(_copyObj);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Same pattern, then the new state is pushed to the user control, matching how the
        /// settings reply applies it at start-up.
        /// </summary>
        public void ApplySettings_CallControlsState(string CallControlsState)
        {
            try
            {
                var _copyObj = GetCopy_UserSettings();
                if (_copyObj.BLFCallControlsState != CallControlsState)
                {
                    SettingObj_BLF.BLFCallControlsState = CallControlsState;

                    _copyObj.BLFCallControlsState = CallControlsState;
                    Send_MsgToServer_UPDATE_CallControlsState(_copyObj);

                    FormMain.controller.formMain.uControl_BLF1.ApplySettings_DB(SettingObj_BLF.BLFCallControlsState);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// No change check: every call stores the selection, sends it and redraws. The copy is
        /// taken after the assignments so the server and the redraw both get the new selection.
        /// </summary>
        public void ApplySettings_SelectedBLFUsers(List<int> blfGroups, List<SelectedBLFUsers> blfUsers)
        {
            try
            {
                this.SettingObj_BLF.selectedBLFGroups = blfGroups;
                this.SettingObj_BLF.selectedBLFUsers = blfUsers;

                var _copyObj = GetCopy_UserSettings();
                Send_MsgToServer_UPDATE_GroupsAndUsers(_copyObj);

                DrawBLFContacts_on_BLFTab(_copyObj);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion UISettings Method


        #region WebSocket_Communication

        /// <summary>
        /// The request carries only the user id taken from the main settings; every other field of
        /// the sent object is left at its default.
        /// </summary>
        private void Send_MsgToServer_GET_APPSETTINGS()
        {
            try
            {
                Log4Net.WriteLog("BLF Login Step 001 : Send_MsgToServer_GET_APPSETTINGS ", LogType.ERROR);

                var _userId = this.controller.mainSettings.UserID_Main;

                var _objSetting = new UserSettings();
                _objSetting.UserId = _userId;

                // The reply comes back as a message of the same type and is handled in
                // onMessageProcess_Rbw_ForBLF.
                csController.LicenseHandler_WebSocket.Send_MsgToServer(JsonRequests.BLF_GET_APPSETTINGS.ToString(), _objSetting);

                Log4Net.WriteLog("Sent MsgToServer BLF_GET_APPSETTINGS", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Sends the full settings copy, not just the changed field; the reply type is matched and
        /// logged in onMessageProcess_Rbw_ForBLF.
        /// </summary>
        private void Send_MsgToServer_UPDATE_ContactsSortBy(UserSettings _objSetting)
        {
            try
            {
                csController.LicenseHandler_WebSocket.Send_MsgToServer(JsonRequests.BLF_UPDATE_ContactsSortBy.ToString(), _objSetting);

                Log4Net.WriteLog("Sent msg to server on websocket: Send_MsgToServer_UPDATE_ContactsSortBy [ " + _objSetting.BLFContactsSortBy + " ]", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Sends the full settings copy; the server's reply is only logged.
        /// </summary>
        private void Send_MsgToServer_UPDATE_ShowOnRinging(UserSettings _objSetting)
        {
            try
            {
                csController.LicenseHandler_WebSocket.Send_MsgToServer(JsonRequests.BLF_UPDATE_ShowOnRinging.ToString(), _objSetting);

                Log4Net.WriteLog("Sent msg to server on websocket: Send_MsgToServer_UPDATE_ShowOnRinging [ " + _objSetting.BLFShowOnRinging + " ]", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Sends the full settings copy; the server's reply is only logged.
        /// </summary>
        private void Send_MsgToServer_UPDATE_CallControlsState(UserSettings _objSetting)
        {
            try
            {
                csController.LicenseHandler_WebSocket.Send_MsgToServer(JsonRequests.BLF_UPDATE_CallControlsState.ToString(), _objSetting);

                Log4Net.WriteLog("Sent msg to server on websocket: Send_MsgToServer_UPDATE_CallControlsState [ " + _objSetting.BLFCallControlsState + " ]", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// onMessageProcess_Rbw_ForBLF has no branch for this reply type, so any answer to it is
        /// not handled there.
        /// </summary>
        private void Send_MsgToServer_UPDATE_GroupsAndUsers(UserSettings _objSetting)
        {
            try
            {
                csController.LicenseHandler_WebSocket.Send_MsgToServer(JsonRequests.BLF_UPDATE_GroupsAndUsers.ToString(), _objSetting);

                Log4Net.WriteLog("Sent msg to server on websocket: Send_MsgToServer_UPDATE_GroupsAndUsers ", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion WebSocket_Communication

        /// <summary>
        /// Stores the extension and asks the controller to rebuild the window title; null or
        /// whitespace is stored as an empty string.
        /// </summary>
        private void Set_ExtensionForTitle(string Extension)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Extension))
                {
                    Extension = string.Empty;
                }

                ExtensionForTitle_BLF = Extension;
                controller.SetFormMainTitle();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void Set_Title_ForBLF()
        {
        }


    }
}
