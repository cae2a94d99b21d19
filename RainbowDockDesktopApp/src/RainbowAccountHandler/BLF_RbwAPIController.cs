/*
 * Wraps one Rainbow SDK application session for the busy-lamp-field account. LoginRainbow builds a
 * fresh SDK application, wires its connection and initialization events, and signs in. Once
 * initialization completes, telephony and presence events are wired and a one-shot background
 * contact load starts. Loaded contacts are filtered to the signed-in user's company and handed to
 * the BLF tab controller, while presence, call and call-forward events are forwarded through
 * FormMain.controller. Call control and chat methods pass straight to the SDK and need
 * initialization to have completed, and a token-checked background loop signs in again after an
 * unplanned disconnect unless LogoutRainbow marked the logout as manual.
 */
using System;
using Rainbow;
using Rainbow.Model;
using NLog;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using RainbowDockDesktopApp;
using Rainbow.Events;
using System.Threading;
using RainbowDockDesktopApp.Lang_Files;
using LogApp;
using Message = Rainbow.Model.Message;

namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    public class BLF_RbwAPIController
    {
        Contacts contactsObj;
        List<Contact> contacts_Company;
        Telephony telephonyObj;
        /// <summary>
        /// Set by LogoutRainbow and cleared by LoginRainbow; while true, a 'disconnected' event
        /// does not start the reconnector.
        /// </summary>
        public bool isMannualLogout = false;

        /// <summary>
        /// Tracks the session as the login callback and connection events report it;
        /// CallForwardStatusUpdated only forwards changes while this is Connected.
        /// </summary>
        RainbowConnectionState Rbw_connectionState;
        /// <summary>
        /// Becomes true only after a successful credential check and false after a failed one, so a
        /// rejected password never triggers reconnect attempts; the reconnect loop also stops when
        /// it turns false.
        /// </summary>
        bool isReconnectorAllowd = false;
        public Rainbow.Application objRainbowApp;

        private System.Windows.Forms.Timer TimerCont;
        /// <summary>
        /// Token of the current contact loader thread; being static, it is shared by every instance
        /// of this class. Zero means no load is pending, and each loader thread exits once the
        /// value differs from the token it was started with.
        /// </summary>
        public static long ContactsLoadTimerThread_ThreadID;
        private Thread thread_ContactsLoader;
        private bool isReconnectorRunning = false;
        /// <summary>
        /// Token of the current reconnect loop, taken from DateTime.Now.Ticks; StopReconnector
        /// resets it to zero so any running loop fails its check.
        /// </summary>
        private long ThreadID = 0;

        /// <summary>
        /// Internal extension of the signed-in user, filled by SetValidInternalNumber when contacts
        /// load; stays empty if no system number is found.
        /// </summary>
        public string AgentNumber = "";
        private string AccountType = "BLF Account";
        private string Username = string.Empty;
        private string Password = string.Empty;
        private string AppID = string.Empty;
        private string AppSecret = string.Empty;
        private string Hostname = "openrainbow.com";

        #region " Constructor "
        /// <summary>
        /// Only stores the credentials and host; no connection is made until LoginRainbow is
        /// called.
        /// </summary>
        public BLF_RbwAPIController(string _Username, string _Password, string _AppID, string _AppSecret, string _Hostname)

        {
            try
            {
                Username = _Username;
                Password = _Password;
                AppID = _AppID;
                AppSecret = _AppSecret;
                Hostname = _Hostname;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.Message, LogType.ERROR);
            }
        }

        #endregion

        #region " Pubic Methods "

        /// <summary>
        /// isMannualLogout is set before Logout so the 'disconnected' event raised by the sign-out
        /// does not start a reconnect. Any exception, including a null application when no login
        /// ever happened, is swallowed without logging.
        /// </summary>
        public void LogoutRainbow()
        {
            try
            {
                isMannualLogout = true;
                StopReconnector();

                objRainbowApp.Logout(null);
                objRainbowApp.Dispose();

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Each call replaces objRainbowApp with a new SDK application, so handlers are attached
        /// again to the new instance; the reconnect loop relies on this after disposing the old
        /// one. Login is asynchronous: the delegate below reports only the credential check, and
        /// the session becomes usable when InitializationPerformed fires.
        /// </summary>
        public void LoginRainbow()
        {
            try
            {
                Rbw_connectionState = RainbowConnectionState.NA;

                isMannualLogout = false;
                objRainbowApp = new Rainbow.Application(null, null, null);
                // Stopping here also ends a reconnect loop that called this method: it clears the
                // running flag and token, so that loop exits after its current sleep and a later
                // disconnect must start a new one.
                StopReconnector();
                objRainbowApp.SetApplicationInfo(AppID, AppSecret);
                // The host is always reached over HTTPS on port 443; the timeout comes from the
                // main settings.
                objRainbowApp.SetHostInfo(Hostname, "https", 443);
                objRainbowApp.SetTimeout(FormMain.controller.mainSettings.RainbowTimeout);

                // Handlers are attached before Login so initialization and state events raised
                // during sign-in are not missed.
                objRainbowApp.InitializationPerformed += new EventHandler<System.EventArgs>(Rainbow_InitializationPerformed);
                objRainbowApp.ConnectionStateChanged += new EventHandler<ConnectionStateEventArgs>(MyApp_ConnectionStateChanged);

                objRainbowApp.Login(Username, Password, delegate (SdkResult<bool> callback)
                {
                    try
                    {
                        if (callback.Result.Success)
                        {
                            Log4Net.WriteLog(AccountType + " : " + "The login / pwd is correct.", LogType.DEBUG);
                            Log4Net.WriteLog(AccountType + " : " + "The SDK continue internally initialization process. We need to wait its end.", LogType.DEBUG);


                            // Only a successful credential check enables reconnects; from here the
                            // SDK continues initializing and then raises InitializationPerformed.
                            isReconnectorAllowd = true;

                            Rbw_connectionState = RainbowConnectionState.AuthSuccess;
                        }
                        else
                        {
                            Rbw_connectionState = RainbowConnectionState.AuthFailed;
                            isReconnectorAllowd = false;

                            string erMessage = "";
                            // INCORRECTUSE errors carry their message in IncorrectUseError; other
                            // failures carry an exception whose message is used instead.
                            if (callback.Result.Type == Rainbow.SdkError.SdkErrorType.INCORRECTUSE)
                            {
                                String MsgDetail = callback.Result.IncorrectUseError.ErrorMsg;
                                Log4Net.WriteLog(AccountType + " : " + "errMsg: " + MsgDetail, LogType.ERROR);
                                Log4Net.WriteLog(callback.Result.IncorrectUseError.ToString(), LogType.ERROR);
                                erMessage = MsgDetail;
                            }
                            else
                            {
                                Exception exception = callback.Result.ExceptionError;
                                Log4Net.WriteLog(exception.Message, LogType.ERROR);
                                erMessage = exception.Message;
                            }

                            // As the ACD session does on a failed login: close the BLF tab and show the error.
                            FormMain.controller.BLFTab_Controller.CloseAll_BLFTab();
                            FormMain.controller.ShowMsgBox(ResourceStrings.GetStr_FromResources("MsgStr002")
                                                                            .Replace("[UNAME]", Username)
                                                                            .Replace("[ERROR]", erMessage), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
                    }
                });
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }


        #endregion

        #region " Features "
        /// <summary>
        /// Maps the SDK's state strings onto Rbw_connectionState; strings other than the three
        /// tested leave the recorded state unchanged.
        /// </summary>
        private void MyApp_ConnectionStateChanged(object sender, ConnectionStateEventArgs evt)
        {
            try
            {

                Log4Net.WriteLog(AccountType + " : " + "[ Username: " + Username + " ] Rainbow Connection State:" + evt.ConnectionState.State, LogType.DEBUG);

                // 'connected' and 'connecting' both stop any reconnect loop, since the SDK is
                // already bringing the link up.
                if (evt.ConnectionState.State == "connected")
                {
                    Rbw_connectionState = RainbowConnectionState.Connected;
                    StopReconnector();
                }
                else if (evt.ConnectionState.State == "connecting")
                {
                    Rbw_connectionState = RainbowConnectionState.Connecting;
                    StopReconnector();
                }
                else if (evt.ConnectionState.State == "disconnected")
                {


                    // A reconnect starts only when the user did not log out, the credentials were
                    // accepted, and no loop is running; for example, after LogoutRainbow
                    // isMannualLogout is true, so the resulting disconnect only records the state.
                    if (isMannualLogout == false && isReconnectorAllowd && !isReconnectorRunning)
                    {
                        StartReconnector();
                    }
                    else if (Rbw_connectionState == RainbowConnectionState.Connecting)
                    {
                        Rbw_connectionState = RainbowConnectionState.Disconnected;
                    }

                    // Whichever branch ran, the recorded state ends as Disconnected.
                    Rbw_connectionState = RainbowConnectionState.Disconnected;
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Runs once the SDK finishes its post-login setup. Telephony events are wired and presence
        /// is subscribed before the contact load starts, so calls and presence changes arriving
        /// during the load are already handled.
        /// </summary>
        private void Rainbow_InitializationPerformed(object sender, System.EventArgs e)
        {
            try
            {
                if (objRainbowApp.IsInitialized())
                {                    
                    Log4Net.WriteLog(AccountType + " : " + " Login process has been performed and the initialization process has been performed correctly.", LogType.DEBUG);
                    // Read receipts are enabled on the restrictions object before any messaging
                    // happens.
                    objRainbowApp.Restrictions.SendReadReceipt = true;
                    string theDomain = objRainbowApp.GetDomain();
                    Log4Net.WriteLog("Domain:" + theDomain, LogType.DEBUG);
                    string theHostname = objRainbowApp.GetHostName();
                    Log4Net.WriteLog("Hostname:" + theHostname, LogType.DEBUG);

                    Initialize_Telephony_Obj();
                    objRainbowApp.GetContacts().ContactPresenceChanged += Rainbow_ContactPresenceChanged;

                    Start_ContactsLoader();                 
                }
                else
                {
                    Log4Net.WriteLog(AccountType + " : " + " Login initialization process failed!", LogType.DEBUG);
                    FormMain.controller.BLFTab_Controller.CloseAll_BLFTab();
                    FormMain.controller.ShowMsgBox(ResourceStrings.GetStr_FromResources("MsgStr003"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void timer_Load_Tick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each call replaces the pending load: the token is reset and then set to the current tick
        /// count, and the new thread receives that value. If this runs twice within one second, the
        /// first thread finds a different token after its sleep and exits without loading, so only
        /// one load happens.
        /// </summary>
        public void Start_ContactsLoader()
        {
            try
            {
                Stop_ContactsLoader();
                ContactsLoadTimerThread_ThreadID = DateTime.Now.Ticks;
                thread_ContactsLoader = new Thread(new ParameterizedThreadStart(ContactsLoader_Handler));
                thread_ContactsLoader.Start(ContactsLoadTimerThread_ThreadID);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }
        public void Stop_ContactsLoader()
        {
            try
            {
                ContactsLoadTimerThread_ThreadID = 0;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(" Exception Ignored", LogType.DEBUG);
            }

        }

        /// <summary>
        /// Waits one second, checks its token again, then clears the token itself so the loop ends
        /// after a single Get_Contacts_MyCompany call; the load is never repeated by this loop.
        /// </summary>
        public void ContactsLoader_Handler(object obj)
        {
            try
            {
                long TimerThreadID = (long)obj;

                while (TimerThreadID == ContactsLoadTimerThread_ThreadID)
                {
                    try
                    {
                        Thread.Sleep(1000);

                        if (TimerThreadID == ContactsLoadTimerThread_ThreadID)
                        {
                            Stop_ContactsLoader();
                            Get_Contacts_MyCompany();
                        }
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


        /// <summary>
        /// Forwards each presence change to the BLF tab, keyed by the presence's BasicNodeJid.
        /// </summary>
        private void Rainbow_ContactPresenceChanged(object sender, PresenceEventArgs e)
        {
            try
            {
                Presence presence = e.Presence;
                FormMain.controller.BLFTab_Controller.Set_UserPresence(e.Presence.BasicNodeJid, presence);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        /// <summary>
        /// Reads the signed-in account's current forward status from the telephony service; returns
        /// null if the SDK call throws.
        /// </summary>
        public CallForwardStatus Get_CallForwardStatus(Contact _contact)
        {
            CallForwardStatus cfStatus = null;
            try
            {
                cfStatus = objRainbowApp.GetTelephony().GetCallForwardStatus();
                string jsonStr = JsonConvert.SerializeObject(cfStatus);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return cfStatus;
        }
        /// <summary>
        /// Needs contactsObj, which is set only when Get_Contacts_MyCompany runs; before that the
        /// lookup throws, the exception is logged, and null is returned. A non-null presence is
        /// also pushed to the BLF tab keyed by the contact's Jid_im.
        /// </summary>
        public Presence Get_AggregatedPresence_FromContact(Contact _contact)
        {
            Presence _presence = null;
            try
            {
                Log4Net.WriteLog("BLF Geting AggregatedPresenceFromContact:  [ DisplayName: " + _contact.DisplayName + " ] [ LoginEmail: " + _contact.LoginEmail + " ] [ ID: " + _contact.Id, LogType.ERROR);
                _presence = contactsObj.GetAggregatedPresenceFromContact(_contact);
                RbwAPI_Constants.Write_PresenceLog(_presence, _contact);
                if (_presence != null)
                {
                    FormMain.controller.BLFTab_Controller.Set_UserPresence(_contact.Jid_im, _presence);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return _presence;
        }

        #region

        /// <summary>
        /// Stores the contacts service for ContactsCallBack and presence lookups, then requests the
        /// roster from the server; the result arrives asynchronously in ContactsCallBack.
        /// </summary>
        private void Get_Contacts_MyCompany()
        {
            try
            {                
                Log4Net.WriteLog("BLF Login Step 003 : Get_Contacts_MyCompany ", LogType.ERROR);
                contactsObj = objRainbowApp.GetContacts();
                contactsObj.GetAllContactsInRosterFromServer(delegate (SdkResult<List<Contact>> callback)
                {
                    ContactsCallBack(callback);
                });
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
              
        /// <summary>
        /// On a failed result nothing is updated and the BLF tab keeps whatever list it had.
        /// </summary>
        private void ContactsCallBack(SdkResult<List<Contact>> callback)
        {
            try
            {
                if (callback.Result.Success)
                {
                    List<Contact> contacts = callback.Data;
                    Contact myInfo = contactsObj.GetCurrentContact();
                    
                    // The agent's internal number is taken from the current user before filtering,
                    // so it is set even when no colleagues are found.
                    SetValidInternalNumber(myInfo);                    
                                        
                    List<Contact> MyCompanyContacts = new List<Contact>();
                    // Keeps only roster entries of the signed-in user's company that are not
                    // terminated; for example, a roster of five with three colleagues, one of them
                    // terminated, yields two contacts.
                    foreach (Contact contact in contacts)
                    {
                        if (myInfo.CompanyId == contact.CompanyId)
                        {
                            if (!contact.IsTerminated)
                            {
                                MyCompanyContacts.Add(contact);
                            }                            
                        }
                    }
                    // A fresh copy is stored and handed to the BLF tab, which receives the
                    // filtered list after each load.
                    contacts_Company = new List<Contact>(MyCompanyContacts);

                    FormMain.controller.BLFTab_Controller.ProceedWithFoundContacts(contacts_Company);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Blocks the calling thread for two seconds, then asks the BLF tab to fetch presence for
        /// the contact list it already holds.
        /// </summary>
        public void GetAllPresence()
        {
            try
            {

                System.Threading.Thread.Sleep(2000);
                FormMain.controller.BLFTab_Controller.Get_UserPresence_All(FormMain.controller.BLFTab_Controller.contacts_FromAPI);
                
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Picks the first phone number that is system-provided and has an internal number, stores
        /// it in AgentNumber and returns true. With no numbers, or none matching, it returns false
        /// and AgentNumber keeps its previous value. The contact is logged either way; an
        /// exception, such as from a null contact, is logged and yields false.
        /// </summary>
        public bool SetValidInternalNumber(Contact contact)
        {
            bool result = false;
            try
            {

                if (contact.PhoneNumbers != null && contact.PhoneNumbers.Count > 0)
                {
                    foreach (PhoneNumber number in contact.PhoneNumbers)
                    {
                        if (number.IsFromSystem && number.InternalNumber != null)
                        {
                            result = true;
                            this.AgentNumber = number.InternalNumber;
                            break;
                        }
                    }
                }
                RbwAPI_Constants.Write_ContactLog(new List<Contact> { contact });
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return result;
        }

        #endregion


        #region " Call "

        /// <summary>
        /// Caches the telephony service used by the call methods and subscribes its events; because
        /// it runs on each initialization, every new SDK application gets its own subscriptions.
        /// </summary>
        private void Initialize_Telephony_Obj()
        {
            try
            {
                telephonyObj = objRainbowApp.GetTelephony();
                telephonyObj.CallFailed += CallFailed;
                telephonyObj.CallForwardStatusUpdated += CallForwardStatusUpdated;
                telephonyObj.CallUpdated += CallUpdated;
                telephonyObj.NomadicStatusUpdated += NomadicStatusUpdated;
                telephonyObj.PBXAgentInfoUpdated += PBXAgentInfoUpdated;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// PBX agent info, nomadic status and call failures are only logged; call state itself is
        /// tracked through CallUpdated.
        /// </summary>
        private void PBXAgentInfoUpdated(object sender, Rainbow.Events.PBXAgentInfoEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("PBXAgentInfoUpdated: PbxAgentInfo [ " + e.PbxAgentInfo.ToString() + " ] ", LogType.DEBUG);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void NomadicStatusUpdated(object sender, Rainbow.Events.NomadicStatusEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("NomadicStatusUpdated: NomadicStatus [ " + e.NomadicStatus.ToString() + " ] ", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void CallUpdated(object sender, CallEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("CallUpdated: [ " + e.Call.ToString() + " ]", LogType.DEBUG);
                // Every call change is passed to the BLF calls controller, which keeps the
                // displayed call state.
                FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.UpdateCall_Event(e.Call);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void CallForwardStatusUpdated(object sender, CallForwardStatusEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("CallForwardStatusUpdated: CallForwardStatus [ " + e.CallForwardStatus + " ]", LogType.DEBUG);

                // Forward changes are sent on only while connected and when a status is present,
                // serialized to JSON for the user-settings message.
                if (Rbw_connectionState == RainbowConnectionState.Connected && e.CallForwardStatus != null)
                {
                    string jsonStr = JsonConvert.SerializeObject(e.CallForwardStatus);
                    FormMain.controller.Send_MsgToServer_User_Settings(jsonStr);
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void CallFailed(object sender, CallIdEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("CallFailed: CallId [ " + e.CallId + " ]", LogType.DEBUG);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// The SDK call gets the fixed subject text shown and null for its other two optional
        /// arguments. If telephonyObj is not yet set because initialization has not run, the
        /// exception is logged and the callback is never invoked; the other call-control methods
        /// below behave the same way.
        /// </summary>
        public void MakeCall(string PhoneNum, Action<SdkResult<Call>> callback)
        {
            try
            {
                Log4Net.WriteLog("MakeCallWithSubject: PhoneNum [ " + PhoneNum + " ]", LogType.DEBUG);
                telephonyObj.MakeCall(PhoneNum, "RainbowDock_BLF", null, null, callback);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        public void AnswerCall(string callId, Action<SdkResult<bool>> callback)
        {
            try
            {
                Log4Net.WriteLog("AnswerCall: CallId [ " + callId + " ]", LogType.DEBUG);
                telephonyObj.AnswerCall(callId, callback);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        public void ReleaseCall(string callId, Action<SdkResult<bool>> callback)
        {
            try
            {
                Log4Net.WriteLog("ReleaseCall: CallId [ " + callId + " ]", LogType.DEBUG);
                telephonyObj.ReleaseCall(callId, callback);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        public void HoldCall(string callId, Action<SdkResult<bool>> callback)
        {
            try
            {
                Log4Net.WriteLog("HoldCall: CallId [ " + callId + " ]", LogType.DEBUG);
                telephonyObj.HoldCall(callId, callback);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        public void RetrieveCall(string callId, Action<SdkResult<bool>> callback)
        {
            try
            {
                Log4Net.WriteLog("RetrieveCall: CallId [ " + callId + " ]", LogType.DEBUG);
                telephonyObj.RetrieveCall(callId, callback);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs whether the SDK reports transfer as available but sends the request regardless; the
        /// SDK result is routed to TransCallBack together with both call ids, then to the caller's
        /// callback when one is given.
        /// </summary>
        public void TransferCall(string Active_CallId, string Held_CallId, Action<SdkResult<bool>> callback)
        {
            try
            {
                Log4Net.WriteLog("TransferCall: Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ] Can Transfer [ " + telephonyObj.TransferCallAvailable().ToString() + " ]", LogType.DEBUG);

                telephonyObj.TransferCall(Active_CallId, Held_CallId, delegate (SdkResult<bool> callback2)
                {
                    TransCallBack(Active_CallId, Held_CallId, callback2);
                    callback?.Invoke(callback2);
                });

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Each field is logged in its own try block, so a missing part of the result, such as a
        /// null IncorrectUseError on success, only loses that one log line.
        /// </summary>
        private void TransCallBack(string Active_CallId, string Held_CallId, SdkResult<bool> callback)
        {
            try
            {
                try
                {
                    Log4Net.WriteLog(" TransCallBack Responce: callback.Result.Data [ " + callback.Data.ToString() + " ] Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ]  ", LogType.DEBUG);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }

                try
                {
                    Log4Net.WriteLog(" TransCallBack Responce: callback.Result.Success [ " + callback.Result + " ]  Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ] ", LogType.DEBUG);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }

                try
                {

                    Log4Net.WriteLog("  TransCallBack Responce: Result.IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ]  Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ] ", LogType.DEBUG);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }



        #endregion

        #region " Sendd Messages "
        /// <summary>
        /// The conversation is looked up or created from the contact's id and returned directly,
        /// then the text is sent with standard urgency; the outcome is only logged by
        /// MessageCallBack.
        /// </summary>
        public void SendMessage(string Message, Contact _contact)
        {
            try
            {
                Log4Net.WriteLog("Sending Message: Contact [ " + _contact.DisplayName + " ] Message [ " + Message + " ]", LogType.DEBUG);
                Conversation conversation = objRainbowApp.GetConversations().GetOrCreateConversationFromUserId(_contact.Id);
                objRainbowApp.GetInstantMessaging().SendMessageToConversation(conversation, Message, null, UrgencyType.Std, null, delegate (SdkResult<Message> callback)
                {
                    MessageCallBack(Message, _contact, callback);
                });
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Handles an SDK-supplied conversation result: it sends the message only when the lookup
        /// succeeded, and otherwise logs the error with the contact and text.
        /// </summary>
        private void ConversationFromContact(string Message, Contact _contact, SdkResult<Conversation> callback)
        {
            try
            {
                if (callback.Result.Success)
                {
                    Conversation conv = callback.Data;
                    objRainbowApp.GetInstantMessaging().SendMessageToConversation(conv, Message, null, UrgencyType.Std, null, delegate (SdkResult<Message> callback2)
                    {
                        MessageCallBack(Message, _contact, callback2);
                    });
                }
                else
                {
                    Log4Net.WriteLog("Sent Message Failed: ConversationFromContact callback.Result.Success [ False ] IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ]   Contact [ " + _contact.DisplayName + " ] Message [ " + Message + " ]", LogType.DEBUG);
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// On success logs the content returned with the sent message; on failure logs the
        /// incorrect-use message.
        /// </summary>
        private void MessageCallBack(string Message, Contact _contact, SdkResult<Message> callback)
        {
            try
            {
                if (callback.Result.Success)
                {
                    Message msg = callback.Data;
                    Log4Net.WriteLog("Sent Message: Contact [ " + _contact.DisplayName + " ] Message [ " + msg.Content + " ]", LogType.DEBUG);

                }
                else
                {
                    Log4Net.WriteLog("Sent Message Failed: MessageCallBack callback.Result.Success [ False ] IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ] Contact [ " + _contact.DisplayName + " ] Message [ " + Message + " ]", LogType.DEBUG);

                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion
        #endregion



        /// <summary>
        /// Gives the new loop a fresh token from the tick count and marks it running before
        /// starting the thread, so a 'disconnected' event arriving before the loop's login does not
        /// start a second loop.
        /// </summary>
        private void StartReconnector()
        {
            try
            {
                ThreadID = DateTime.Now.Ticks;
                isReconnectorRunning = true;
                Thread startReconnectthr = new Thread(new ParameterizedThreadStart(ReconnectorHandler));
                startReconnectthr.Start(ThreadID);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Each pass disposes the old application and calls LoginRainbow, then waits 20 seconds.
        /// Because LoginRainbow calls StopReconnector, the loop condition fails after that wait, so
        /// one pass makes one attempt; a further attempt starts only if the new session reports
        /// 'disconnected' again.
        /// </summary>
        private void ReconnectorHandler(object obj)
        {
            try
            {
                long TimerThreadID = (long)obj;

                while (isReconnectorRunning && TimerThreadID == ThreadID && isReconnectorAllowd)
                {
                    try
                    {
                        Log4Net.WriteLog(AccountType + " : Trying to Reconnect. Rainbow account disconnected: [" + Username + "]. ", LogType.ERROR);

                        try
                        {
                            // Logout and dispose failures of the old session are ignored so the
                            // new login still runs.
                            objRainbowApp.Logout(null);
                            objRainbowApp.Dispose();
                        }
                        catch (Exception ex1) { }

                        if (TimerThreadID != ThreadID || isMannualLogout) break;
                        LoginRainbow();


                        Thread.Sleep(20000);
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Only flips shared state; a loop asleep in its 20-second wait notices the change when it
        /// wakes.
        /// </summary>
        private void StopReconnector()
        {
            try
            {

                isReconnectorRunning = false;
                ThreadID = 0;

            }

            catch (Exception ex)
            {
                ex.ToString();
            }

        }
    }
}
