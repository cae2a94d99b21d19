/*
 * Runs one Rainbow SDK session for the ACD account. LoginRainbow builds a fresh
 * Rainbow.Application, attaches the auto-reconnection and connection-state handlers, and logs in
 * asynchronously; login failures and exhausted retries go to the ACD tab controller, which logs
 * the agent out with a message. After the SDK finishes initializing (signalled through the
 * parent's Rainbow_InitializationPerformed), Initialize_Apps_Obj must run before the presence and
 * nomadic methods, because those methods read the Contacts, Telephony and Contact_Me fields it
 * fills. Rbw_connectionState is the shared state that the login callback and connection events
 * keep current. Every method catches and logs its own exceptions instead of throwing.
 */
using Rainbow;
using Rainbow.Events;
using Rainbow.Model;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.RainbowAccountHandler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LogApp;

namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    /// <summary>
    /// One instance holds one account's credentials and SDK objects. Calling LoginRainbow again
    /// replaces objRainbowApp and objAutoReconnection with new instances.
    /// </summary>
    public class ACD_RbwAPIController
    {
        #region Declaration
        /// <summary>
        /// LoginRainbow resets this to false at the start of every login. Nothing in this class
        /// sets it to true.
        /// </summary>
        public bool isMannualLogout = false;
        /// <summary>
        /// Starts at NA. The login callback moves it to AuthSuccess or AuthFailed, and later
        /// connection events move it to Connected, Connecting or Disconnected.
        /// </summary>
        public RainbowConnectionState Rbw_connectionState = RainbowConnectionState.NA;
        /// <summary>
        /// Used only as a prefix on log lines, so that entries from this controller can be told
        /// apart.
        /// </summary>
        public String IsServer_IsClient ="Client";
        public ACD_RbwAPI_ClientAccount ObjParent;

        /// <summary>
        /// The constructor fills the credentials, and each LoginRainbow call sends them again.
        /// </summary>
        string Username = string.Empty;
        string Password = string.Empty;

        string AppID = "YOUR_APP_ID";
        string AppSecret = "YOUR_APP_SECRET";
        string Hostname = "openrainbow.com";
        /// <summary>
        /// Replaced only when Log_Presence reads a non-empty dictionary, so it keeps the last
        /// non-empty snapshot, keyed the way the SDK keys the contact's presences.
        /// </summary>
        private Dictionary<string, Presence> PresenceList;
        /// <summary>
        /// Set to true when the login callback reports success and to false when it reports
        /// failure.
        /// </summary>
        bool isReconnectorAllowd = false;

        /// <summary>
        /// Filled by Initialize_Apps_Obj. Both presence setters build the bare JID from it, so they
        /// need initialization to have run first; if it hasn't, their catch blocks log the
        /// resulting exception.
        /// </summary>
        public Contact Contact_Me = null;
        #region Objects
        public Rainbow.Application objRainbowApp;
        public Channels objChannels = null;
        public Contacts objContacts = null;
        private Telephony telephonyObj = null;
        public InstantMessaging RainbowInstantMessaging = null;
        /// <summary>
        /// Created from objRainbowApp on each login. The handlers below read CurrentNbAttempts from
        /// it to log the attempt number.
        /// </summary>
        AutoReconnection objAutoReconnection;
        #endregion
        #endregion


        /// <summary>
        /// Only stores the arguments. No connection is made until LoginRainbow is called.
        /// </summary>
        public ACD_RbwAPIController(string _Username, string _Password, string _AppID, string _AppSecret, string _Hostname, ACD_RbwAPI_ClientAccount objparent)
        {
            try
            {
                this.Username = _Username;
                this.Password = _Password;
                this.AppID = _AppID;
                this.AppSecret = _AppSecret;
                this.Hostname = _Hostname;
                this.ObjParent = objparent;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.Message, LogType.ERROR);
            }        
        }
        public void LoginRainbow()
        {
            try
            {
                // Both flags are reset before the new session exists, so state left over from an
                // earlier session can't leak into this one.
                Rbw_connectionState = RainbowConnectionState.NA;
                isMannualLogout = false;

                // A new Application is built on every call, and the handlers below are attached to
                // this instance only.
                objRainbowApp = new Rainbow.Application(null, "ACDconfiguration.ini", "ACDAccount");
                objRainbowApp.SetApplicationInfo(AppID, AppSecret);
                // Connects over HTTPS on port 443 to the host given to the constructor.
                objRainbowApp.SetHostInfo(Hostname, "https", 443);
                // The SDK timeout comes from the application's main settings, not from this class.
                objRainbowApp.SetTimeout(FormMain.controller.mainSettings.RainbowTimeout);

                #region AutoReconnection
                // Takes the reconnection helper from the new Application, so its handlers must be
                // attached again on every login.
                objAutoReconnection = objRainbowApp.GetAutoReconnection();
                objAutoReconnection.Started += ObjAutoReconnection_Started;
                objAutoReconnection.Cancelled += ObjAutoReconnection_Cancelled;
                objAutoReconnection.MaxNbAttemptsReached += ObjAutoReconnection_MaxNbAttemptsReached;
                objAutoReconnection.OneNetworkInterfaceOperational += ObjAutoReconnection_OneNetworkInterfaceOperational;


                // Retry delays grow from 200 to 15000. Once ten attempts fail,
                // MaxNbAttemptsReached fires, and its handler logs the agent out with an error.
                objAutoReconnection.DelayBetweenAttempts = new[] { 200, 2000, 5000, 10000, 15000 };
                objAutoReconnection.MaxNbAttempts = 10;

                #endregion


                // The initialization-finished event goes to the parent account object, not to this
                // controller.
                objRainbowApp.InitializationPerformed += ObjParent.Rainbow_InitializationPerformed;
                objRainbowApp.ConnectionStateChanged += MyApp_ConnectionStateChanged;

                LogApp.Log4Net.WriteLog(IsServer_IsClient + " : Login Credentials [" + Username + "]", LogApp.LogType.INFO);

                // The callback runs when the SDK answers, not inline. Success here only means the
                // credentials were accepted; the SDK is still initializing.
                objRainbowApp.Login(Username, Password, callback =>
                {
                    try
                    {
                        #region Login

                        // On success, auto-reconnection is marked allowed and the state becomes
                        // AuthSuccess. Connected is set later, by MyApp_ConnectionStateChanged.
                        if (callback.Result.Success == true)
                        {
                            Log4Net.WriteLog(IsServer_IsClient + " : The login / pwd is correct.", LogType.INFO);
                            Log4Net.WriteLog(IsServer_IsClient + " : The SDK continue internally initialization process. We need to wait its end.", LogType.INFO);

                            isReconnectorAllowd = true;
                            Rbw_connectionState = RainbowConnectionState.AuthSuccess;
                        }
                        else
                        {
                            LogApp.Log4Net.WriteLog(IsServer_IsClient + " : The login / pwd is incorrect.", LogApp.LogType.INFO);
                            Rbw_connectionState = RainbowConnectionState.AuthFailed;
                            isReconnectorAllowd = false;

                            #region Showing Information Message box

                            string errMsg = "";
                            // Failures come in two forms. INCORRECT_USE carries its text in
                            // IncorrectUseError.ErrorMsg; any other type carries an exception,
                            // whose Message is used.
                            if (callback.Result.Type == SdkError.SdkErrorType.INCORRECT_USE)
                            {
                                string incorrectUseErrorMsg = callback.Result.IncorrectUseError.ErrorMsg;
                                Log4Net.WriteLog(IsServer_IsClient + " : errMsg: " + incorrectUseErrorMsg, LogType.ERROR);
                                Log4Net.WriteLog(callback.Result.IncorrectUseError.ToString(), LogType.ERROR);
                                errMsg = incorrectUseErrorMsg;
                            }
                            else
                            {
                                Exception ex = callback.Result.ExceptionError;
                                Log4Net.WriteLog(ex.Message, LogType.ERROR);
                                errMsg = ex.Message;
                            }


                            // The resource text is a template. Its [UNAME] and [ERROR]
                            // placeholders are replaced with the username and the error text found
                            // above before it is shown.
                            string msg = ResourceStrings.GetStr_FromResources("MsgStr002");

                            msg = msg.Replace("[UNAME]", Username);
                            msg = msg.Replace("[ERROR]", errMsg);

                            // Shows the user the error and logs them out of the ACD session, as on
                            // every failed login.
                            FormMain.controller.ACDTab_Controller.LogOutFromRainbowACD_WithErrorMsg(msg, true);                            
                            
                            #endregion
                        }
                        #endregion
                    }
                    catch (Exception exe)
                    {
                        // The callback runs after Login has returned, so the outer try/catch
                        // doesn't cover it. This catch is the only one that does.
                        LogApp.Log4Net.WriteLog(IsServer_IsClient + " : " + exe.ToString(), LogApp.LogType.ERROR);
                    }
                });
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(IsServer_IsClient + " : " + ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        #region Bind Events        
        /// <summary>
        /// Only logs whether the SDK reports a working network interface. It doesn't change the
        /// connection state.
        /// </summary>
        private void ObjAutoReconnection_OneNetworkInterfaceOperational(object sender, BooleanEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("Auto Reconnection - NetworkInterfaceOperational: " + e.Value.ToString(), LogType.INFO);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs the attempt counter each time the SDK starts a reconnection attempt.
        /// </summary>
        private void ObjAutoReconnection_Started(object sender, EventArgs e)
        {
            try
            {
                Log4Net.WriteLog("Auto Reconnection  Attempt:" + objAutoReconnection.CurrentNbAttempts, LogType.INFO);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Runs once all MaxNbAttempts (10) attempts have failed. It logs the count and then ends
        /// the session through the ACD tab controller with a fixed message.
        /// </summary>
        private void ObjAutoReconnection_MaxNbAttemptsReached(object sender, EventArgs e)
        {
            try
            {
                Log4Net.WriteLog("Auto Reconnection  Attempt:" + objAutoReconnection.CurrentNbAttempts, LogType.INFO);

                Log4Net.WriteLog(IsServer_IsClient + " : Showing error [ MaxNbAttemptsReached ].", LogType.ERROR);

                string errMsg = "Unable to connect to Rainbow Server, Please try later. Max Attempts Reached.";
                Log4Net.WriteLog(errMsg, LogType.ERROR);

                FormMain.controller.ACDTab_Controller.LogOutFromRainbowACD_WithErrorMsg(errMsg, true);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(IsServer_IsClient + " : " + ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs only the attempt count. The cancellation text carried in the event arguments is not
        /// recorded.
        /// </summary>
        private void ObjAutoReconnection_Cancelled(object sender, StringEventArgs e)
        {
            try
            {
                Log4Net.WriteLog("Auto Reconnection  Attempt:" + objAutoReconnection.CurrentNbAttempts, LogType.INFO);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Maps the SDK's connection-state string onto Rbw_connectionState. Other parts of the app
        /// read that field.
        /// </summary>
        private void MyApp_ConnectionStateChanged(object sender, ConnectionStateEventArgs evt)
        {
            try
            {
                int attemptCount = objAutoReconnection.CurrentNbAttempts;
                // This check runs on every state change, including disconnected, whenever the
                // attempt counter is above 1.
                if (attemptCount > 1)
                {
                    FormMain.controller.formMain.ShowMessageBanner("");
                }

                Log4Net.WriteLog(IsServer_IsClient + " : [ Username: " + Username + " ] Rainbow Connection State:" + evt.ConnectionState.State + " Attempt:" + attemptCount, LogType.INFO);

                // The comparisons are exact string matches. Any state other than these three
                // leaves Rbw_connectionState unchanged.
                if (evt.ConnectionState.State == "connected")
                {
                    // Records this moment as the last heartbeat, so the ACD tab's heartbeat
                    // tracking counts from the reconnect.
                    FormMain.controller.ACDTab_Controller.LastTime_HRT_BEAT_Received = DateTime.Now;
                    Rbw_connectionState = RainbowConnectionState.Connected;
                }
                else if (evt.ConnectionState.State == "connecting")
                {
                    Rbw_connectionState = RainbowConnectionState.Connecting;                    
                }
                else if (evt.ConnectionState.State == "disconnected")
                {
                    #region Logging Reason
                    // Has its own try, so a failure while building the reason text still lets the
                    // reconnect setup and the state update below run.
                    try
                    {
                        string reason = string.Empty;
                        // Reason and SdkError are each added only when present. With neither, the
                        // log line ends with an empty detail.
                        if (evt.ConnectionState.Reason != null)
                        {
                            reason += " [ Reason: " + evt.ConnectionState.Reason + " ] ";
                        }

                        if (evt.ConnectionState.SdkError != null)
                        {
                            reason += " [ SdkError: " + evt.ConnectionState.SdkError + " ] ";
                        }
                        Log4Net.WriteLog(IsServer_IsClient + " : [ Username: " + Username + " ] Disconnection Detail: " + reason, LogType.INFO);
                    }
                    catch (Exception exp)
                    {
                        Log4Net.WriteLog(IsServer_IsClient + " : " + exp.ToString(), LogType.ERROR);
                    }
                    #endregion

                    {
                        // Asks the ACD tab controller to prepare for automatic reconnection. This
                        // runs before the state is set to Disconnected.
                        FormMain.controller.ACDTab_Controller.SetSettingForAutoReconnect();
                    }

                    Rbw_connectionState = RainbowConnectionState.Disconnected;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(IsServer_IsClient + " : " + ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        #endregion
        ///.................Teleophony.........................
        public void Log_Presence()
        {
            // Logs every presence resource of the signed-in contact and caches the set in
            // PresenceList. It needs objContacts from Initialize_Apps_Obj.
            try
            {
                Contacts objConts = objContacts;
                // Presences are read per resource of the current contact. If this returns null, a
                // second lookup by the contact's JID is tried.
                Dictionary<string, Presence> Presences = objConts.GetPresencesFromCurrentContact();

                // Errors from the fallback lookup are logged, and they leave Presences null.
                try
                {
                    if (Presences == null)
                    {
                        Contact curcon = objConts.GetCurrentContact();
                        Presences = objConts.GetPresencesFromContactJid(curcon.Jid_im);
                    }
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(IsServer_IsClient + " : " + ex.ToString(), LogApp.LogType.ERROR);
                    
                }


                // The count stays 0 when no dictionary was obtained. For example, two connected
                // resources log a total of 2.
                int Number_PresenceResource = 0;
                if (Presences != null)
                    Number_PresenceResource = Presences.Count;
                

                LogApp.Log4Net.WriteLog(IsServer_IsClient + " : [ " + Username + " ] Total Presence Resource Count: [ " + Number_PresenceResource + " ]", LogApp.LogType.INFO);
                if (Presences != null)
                foreach (KeyValuePair<string, Presence> item in Presences)
                {
                    Presence pr = item.Value;
                    LogApp.Log4Net.WriteLog(IsServer_IsClient + " : [ " + Username + " ]  Presence Resource: [ " + pr.Resource + " ] Total Count: [ " + Number_PresenceResource + " ]", LogApp.LogType.INFO);
                }


                // An empty or null result never clears the earlier cached list.
                if (Presences != null && Presences.Count > 0)
                    PresenceList = Presences;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Available true sends level "online" with empty details. False sends level "dnd" with
        /// details "presentation".
        /// </summary>
        public void SetPresence_Rainbow_Alcatel(bool Available)
        {
            try
            {
                string presenceLevel = "online";
                string presenceDetails = "";

                if (Available == false)
                {
                    presenceLevel = "dnd";
                    presenceDetails = "presentation";
                }

                LogApp.Log4Net.WriteLog(IsServer_IsClient + " : [ Username: " + Username + " ] Setting Presence [ PresenceLevel: " + presenceLevel + " ] [ presenceDetails: " + presenceDetails + " ]. ", LogApp.LogType.INFO);

                // Rainbow.Util.GetBasicNodeJid is applied to the signed-in contact's JID to get
                // the node JID the presence is built for.
                string BasicNodeJid = Rainbow.Util.GetBasicNodeJid(this.Contact_Me.Jid_im);
                string Resource = "";
                // The resource is an empty string, so one presence is sent for the account rather
                // than one per resource.
                Presence pr = new Presence(BasicNodeJid, Resource, true, DateTime.Now, presenceLevel, presenceDetails);

                objContacts.SetPresenceLevel(pr, 5);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Looks up the contact's presences the same way Log_Presence does, then sends the given
        /// level and details once for each resource. For example, three resources mean three
        /// SetPresenceLevel calls, all with the same level.
        /// </summary>
        private void SetPresence_AllResource(string presenceLevel, string presenceDetails)
        {
            try
            {
                Contacts objConts = objContacts;
                Dictionary<string, Presence> Presences = objConts.GetPresencesFromCurrentContact();

                try
                {
                    if (Presences == null)
                    {
                        Contact curcon = objConts.GetCurrentContact();
                        Presences = objConts.GetPresencesFromContactJid(curcon.Jid_im);
                    }
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(IsServer_IsClient + " : " + ex.ToString(), LogApp.LogType.ERROR);
                }

                int Number_PresenceResource = 0;
                if (Presences != null)
                    Number_PresenceResource = Presences.Count;


                LogApp.Log4Net.WriteLog(IsServer_IsClient + " : [ " + Username + " ] Total Presence Resource Count: [ " + Number_PresenceResource + " ]", LogApp.LogType.INFO);


                string BasicNodeJid = Rainbow.Util.GetBasicNodeJid(this.Contact_Me.Jid_im);
                // Each new presence keeps the resource name from the existing entry and replaces
                // its level and details.
                foreach (KeyValuePair<string, Presence> item in Presences)
                {
                    Presence pr = item.Value;

                    Presence prSetPresence = new Presence(BasicNodeJid, pr.Resource, true, DateTime.Now, presenceLevel, presenceDetails);
                    LogApp.Log4Net.WriteLog(IsServer_IsClient + " : [ " + Username + " ] Setting  Presence Resource: [ " + pr.Resource + " ] [ PresenceLevel: " + presenceLevel + " ] [ presenceDetails: " + presenceDetails + " ] Total Count: [ " + Number_PresenceResource + " ]", LogApp.LogType.INFO);
                    objContacts.SetPresenceLevel(prSetPresence, 5); 
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs the data, the result and the incorrect-use message of a boolean SDK result. The
        /// label in Info is put at the front of each line.
        /// </summary>
        private void PresenceCallBack(string Info, SdkResult<bool> callback)
        {
            try
            {
                #region Responce
                // Each field is read in its own try, so if reading one throws, the remaining
                // fields are still logged.
                try
                {
                    LogApp.Log4Net.WriteLog(Info + " - Responce: callback.Result.Data [ " + callback.Data.ToString() + " ]  ", LogApp.LogType.INFO);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    LogApp.Log4Net.WriteLog(Info + " - Responce: callback.Result.Success [ " + callback.Result + " ]  ", LogApp.LogType.INFO);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    LogApp.Log4Net.WriteLog(Info + " - Responce: Result.IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ] ", LogApp.LogType.INFO);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                #endregion

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Fetches the SDK service objects once the SDK has initialized. Contacts is fetched before
        /// Contact_Me, because Contact_Me is read from it.
        /// </summary>
        public void Initialize_Apps_Obj()
        {
            try
            {
                objChannels = objRainbowApp.GetChannels();
                objContacts = objRainbowApp.GetContacts();
                Contact_Me = objContacts.GetCurrentContact();

                RainbowInstantMessaging = objRainbowApp.GetInstantMessaging();
                telephonyObj = objRainbowApp.GetTelephony();
                // Of the handlers below, only NomadicStatusUpdated is subscribed here.
                telephonyObj.NomadicStatusUpdated += NomadicStatusUpdated;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        #region Events
        /// <summary>
        /// Writes the PBX agent information from the event to the log.
        /// </summary>
        private void PBXAgentInfoUpdated(object sender, PBXAgentInfoEventArgs e)
        {
            try
            {
                LogApp.Log4Net.WriteLog("PBXAgentInfoUpdated: PbxAgentInfo [ " + e.PbxAgentInfo.ToString() + " ] ", LogApp.LogType.INFO);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs each nomadic status update. These updates follow the three routing methods below.
        /// </summary>
        private void NomadicStatusUpdated(object sender, NomadicStatusEventArgs e)
        {
            try
            {
                LogApp.Log4Net.WriteLog("NomadicStatusUpdated: NomadicStatus [ " + e.NomadicStatus.ToString() + " ] ", LogApp.LogType.INFO);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs the call, then passes it to the BLF calls controller, which updates its call
        /// display.
        /// </summary>
        private void CallUpdated(object sender, CallEventArgs e)
        {
            try
            {
                LogApp.Log4Net.WriteLog("CallUpdated: [ " + e.Call.ToString() + " ]", LogApp.LogType.INFO);

                FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.UpdateCall_Event(e.Call);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Logs the new call-forward status only. No state is kept.
        /// </summary>
        private void CallForwardStatusUpdated(object sender, CallForwardStatusEventArgs e)
        {
            try
            {
                LogApp.Log4Net.WriteLog("CallForwardStatusUpdated: CallForwardStatus [ " + e.CallForwardStatus + " ]", LogApp.LogType.INFO);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Logs the id of the failed call only.
        /// </summary>
        private void CallFailed(object sender, CallIdEventArgs e)
        {
            try
            {
                LogApp.Log4Net.WriteLog("CallFailed: CallId [ " + e.CallId + " ]", LogApp.LogType.INFO);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Routes calls back to the office phone by deactivating nomadic status, not by naming a
        /// target. The result is logged through NomadicStatusCallBack.
        /// </summary>
        public void ActivateNomadicStatusToOffice()
        {            
            try
            {
                string log = "ACD - ActivateNomadicStatusToOffice";
                LogApp.Log4Net.WriteLog(log, LogApp.LogType.INFO);
                // The result arrives asynchronously. A failure is therefore reported only in the
                // callback's log, not through this try/catch.
                telephonyObj.DeactivateNomadicStatus(callback2 =>
                {
                    NomadicStatusCallBack(log, callback2);
                });
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Routes calls to the computer. The label passed to the callback has no "ACD - " prefix,
        /// unlike the other two routing methods.
        /// </summary>
        public void ActivateNomadicStatusToComputer()
        {
            try
            {
                LogApp.Log4Net.WriteLog("ACD - ActivateNomadicStatusToComputer ", LogApp.LogType.INFO);
                telephonyObj.ActivateNomadicStatusToComputer(callback2 => 
                { 
                    NomadicStatusCallBack("ActivateNomadicStatusToComputer", callback2); 
                });
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Routes calls to the given number, which is passed to the SDK unchanged. The number is
        /// included in the log label used for the result.
        /// </summary>
        public void ActivateNomadicStatusToPhoneNumber(string phoneNumber)
        {
            try
            {
                string log = "ACD - ActivateNomadicStatusToPhoneNumber : [" + phoneNumber + "]";
                LogApp.Log4Net.WriteLog(log, LogApp.LogType.INFO);
                telephonyObj.ActivateNomadicStatusToPhoneNumber(phoneNumber, callback2 =>
                {
                    NomadicStatusCallBack(log, callback2);
                });
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        #endregion

        //ActivateNomadicStatusToComputer
        //ActivateNomadicStatusToPhoneNumber
        //DeactivateNomadicStatus
        private void NomadicStatusCallBack(string StatusMethodCalled, SdkResult<bool> callback)
        {
            // Logs the result of any of the three routing requests. Each field is read in its own
            // try, so a throw while reading one still lets the others log.
            try
            {
                #region Responce
                try
                {
                    // The label passed in (StatusMethodCalled) is put at the front of each line,
                    // so each result line can be matched to the request that caused it.
                    LogApp.Log4Net.WriteLog(StatusMethodCalled + " - Responce: callback.Result.Data [ " + callback.Data.ToString() + " ]  ", LogApp.LogType.INFO);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    LogApp.Log4Net.WriteLog(StatusMethodCalled + " - Responce: callback.Result.Success [ " + callback.Result + " ]  ", LogApp.LogType.INFO);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    LogApp.Log4Net.WriteLog(StatusMethodCalled + " - Responce: Result.IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ] ", LogApp.LogType.INFO);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                #endregion

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        ///.................Teleophony ends.........................

    }
}
