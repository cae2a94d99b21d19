/*
 * Manages one Rainbow SDK session for a dock account. LoginRainbow builds a fresh
 * Rainbow.Application, wires its initialization and connection-state events, and starts an
 * asynchronous login whose callback reports rejected credentials to FormMain.controller. When the
 * SDK raises InitializationPerformed, the user's subscriptions are fetched. SubscriptionsCallBack
 * then uses the server's IsCheckEnterprise flag to decide between finishing the login and showing
 * the licence failure. MyApp_ConnectionStateChanged tracks the state and, on an unexpected
 * disconnect, starts a thread that disposes the session and calls LoginRainbow again. The flags
 * isMannualLogout, isReconnectorAllowd, isReconnectorRunning and ThreadID are read and written by
 * the event handlers, the SDK callbacks and that thread.
 */
namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    using LogApp;
    using RainbowDockDesktopApp.Lang_Files;
    using Rainbow;
    using Rainbow.Events;
    using Rainbow.Model;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Class Dock_RbwAPIController.
    /// </summary>
    class Dock_RbwAPIController
    {
        /// <summary>
        /// The is reconnector running
        /// </summary>
        bool isReconnectorRunning;

        /// <summary>
        /// The is reconnector allowd
        /// </summary>
        bool isReconnectorAllowd;

        /// <summary>
        /// The is mannual logout
        /// </summary>
        public bool isMannualLogout;

        /// <summary>
        /// The rbw connection state
        /// </summary>
        RainbowConnectionState Rbw_connectionState;

        /// <summary>
        /// The thread identifier
        /// </summary>
        long ThreadID = 0;

        /// <summary>
        /// The account type
        /// </summary>
        readonly string AccountType = "Dock Account";

        /// <summary>
        /// The username
        /// </summary>
        readonly string Username = string.Empty;

        /// <summary>
        /// The password
        /// </summary>
        readonly string Password = string.Empty;

        /// <summary>
        /// The application identifier
        /// </summary>
        readonly string AppID = string.Empty;

        /// <summary>
        /// The application secret
        /// </summary>
        readonly string AppSecret = string.Empty;

        /// <summary>
        /// The hostname
        /// </summary>
        readonly string Hostname = "openrainbow.com";


        /// <summary>
        /// The object rainbow application
        /// </summary>
        public Rainbow.Application objRainbowApp;

        /// <summary>
        /// Initializes a new instance of the <see cref="Dock_RbwAPIController"/> class.
        /// </summary>
        /// <param name="_Username">The username.</param>
        /// <param name="_Password">The password.</param>
        /// <param name="_AppID">The application identifier.</param>
        /// <param name="_AppSecret">The application secret.</param>
        /// <param name="_Hostname">The hostname.</param>
        public Dock_RbwAPIController(string _Username, string _Password, string _AppID, string _AppSecret, string _Hostname)
        {
            // The readonly fields can be assigned here because this is the constructor, and these
            // values replace their field initializers, including the default Hostname, for every
            // instance.
            try
            {
                this.Username = _Username;
                this.Password = _Password;
                this.AppID = _AppID;
                this.AppSecret = _AppSecret;
                // Hostname is passed unchanged to SetHostInfo on every login, so the caller's
                // value fully decides the server that is contacted.
                this.Hostname = _Hostname;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// Logouts the rainbow.
        /// </summary>
        public void LogoutRainbow()
        {
            try
            {
                // Set before Logout so the disconnected event that Logout raises fails the
                // isMannualLogout test in MyApp_ConnectionStateChanged and starts no reconnector.
                isMannualLogout = true;
                // Zeroing ThreadID makes a running reconnector thread leave its loop at its next
                // condition check.
                StopReconnector();
                Log4Net.WriteLog(AccountType + " : objRainbowApp.Logout Called for Logout [" + this.Username + "]. ", LogType.INFO);
                // Logout gets no callback, so its result is not awaited before Dispose.
                // objRainbowApp keeps referring to the disposed object until the next LoginRainbow
                // replaces it.
                objRainbowApp.Logout(null);
                objRainbowApp.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Logins the rainbow.
        /// </summary>
        public void LoginRainbow()
        {
            try
            {
                // Each attempt starts from NA. Clearing isMannualLogout lets later unexpected
                // disconnects reconnect again.
                Rbw_connectionState = RainbowConnectionState.NA;
                isMannualLogout = false;
                // A new Application is built on every call. The handlers attached below belong
                // only to this instance, while the previous one is disposed by LogoutRainbow or by
                // the reconnector before it calls here.
                objRainbowApp = new Rainbow.Application();
                // When the reconnector thread itself calls this method, this also zeroes ThreadID,
                // which ends that thread's loop once the call returns.
                StopReconnector();
                objRainbowApp.SetApplicationInfo(AppID, AppSecret);
                objRainbowApp.SetHostInfo(this.Hostname, "https", 443);
                objRainbowApp.SetTimeout(FormMain.controller.mainSettings.RainbowTimeout);
                // Both handlers are attached before Login so that the events raised while logging
                // in are not missed.
                objRainbowApp.InitializationPerformed += Rainbow_InitializationPerformed;
                objRainbowApp.ConnectionStateChanged += new EventHandler<ConnectionStateEventArgs>(MyApp_ConnectionStateChanged);
                Log4Net.WriteLog(AccountType + " : Login Credentials [" + this.Username + "]", LogType.INFO);
                // Login returns at once and the lambda runs later. Success there means only that
                // the credentials were accepted; the session is ready only after
                // InitializationPerformed fires.
                objRainbowApp.Login(this.Username, this.Password, (callback) => //<---Asynchronous call
                {
                    try
                    {
                        if (callback.Result.Success == true)
                        {
                            Log4Net.WriteLog(AccountType + " : The login / pwd is correct.", LogType.INFO);
                            Log4Net.WriteLog(AccountType + " : The SDK continue internally initialization process. We need to wait its end.", LogType.INFO);
                            // Reconnection is enabled only after credentials have been accepted at
                            // least once.
                            isReconnectorAllowd = true;
                            Rbw_connectionState = RainbowConnectionState.AuthSuccess;
                        }
                        else
                        {
                            // Disabling reconnection here stops a later disconnected event from
                            // retrying credentials that were just rejected.
                            Rbw_connectionState = RainbowConnectionState.AuthFailed;
                            isReconnectorAllowd = false;
                            String errMsg = "";
                            // For INCORRECT_USE the text is taken from IncorrectUseError; for
                            // every other type it is taken from ExceptionError.
                            if (callback.Result.Type == SdkError.SdkErrorType.INCORRECT_USE)
                            {
                                String errorMsg = callback.Result.IncorrectUseError.ErrorMsg;
                                Log4Net.WriteLog(AccountType + " : errMsg: " + errorMsg, LogType.ERROR);
                                Log4Net.WriteLog(callback.Result.IncorrectUseError.ToString(), LogType.ERROR);
                                errMsg = errorMsg;
                            }
                            else
                            {
                                Exception ex = callback.Result.ExceptionError;
                                Log4Net.WriteLog(ex.Message, LogType.ERROR);
                                errMsg = ex.Message;
                            }
                            // MsgStr002 is a template whose [UNAME] and [ERROR] placeholders are
                            // replaced. For user "agent1" and error "Bad credentials" the message
                            // shows both values in place. The disconnect handler builds the same
                            // message from the disconnection reason.
                            string strErrMessage = ResourceStrings.GetStr_FromResources("MsgStr002");
                            strErrMessage = strErrMessage.Replace("[UNAME]", Username);
                            strErrMessage = strErrMessage.Replace("[ERROR]", errMsg);
                            FormMain.controller.MainLogin_Failed(strErrMessage);
                        }
                    }
                    catch (Exception EE)
                    {
                        Log4Net.WriteLog(AccountType + " : " + EE.ToString(), LogType.ERROR);
                    }
                });
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Myapp_s the connection state changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="evt">The evt.</param>
        private void MyApp_ConnectionStateChanged(object sender, ConnectionStateEventArgs evt)
        {
            try
            {
                // The state is compared as a literal string. Only "connected", "connecting" and
                // "disconnected" change anything; any other value is only logged.
                Log4Net.WriteLog(AccountType + " : [ Username: " + Username + " ] Rainbow Connection State:" + evt.ConnectionState.State, LogType.INFO);
                if (evt.ConnectionState.State == "connected")
                {
                    Rbw_connectionState = RainbowConnectionState.Connected;
                    // A live connection makes any reconnector thread stop at its next loop check.
                    StopReconnector();
                }
                else if (evt.ConnectionState.State == "connecting")
                {
                    Rbw_connectionState = RainbowConnectionState.Connecting;
                    // The reconnector's own LoginRainbow leads to this state, so stopping here
                    // also keeps a second reconnector from running beside the login in progress.
                    StopReconnector();
                }
                else if (evt.ConnectionState.State == "disconnected")
                {
                    // -1 stands for "no SDK error reported", which matches no case in the switch
                    // below.
                    int ScrErrorType = -1;
                    String disconnectionReason = "";
                    try
                    {
                        String disconnectionDetails = String.Empty;
                        // Reason and SdkError are each optional. The detail text joins whichever
                        // are present, so when both are set the log line holds two bracketed
                        // parts.
                        if (evt.ConnectionState.Reason != null)
                        {
                            disconnectionDetails = disconnectionDetails + " [ Reason: " + evt.ConnectionState.Reason + " ] ";
                            disconnectionReason = evt.ConnectionState.Reason;
                        }
                        if (evt.ConnectionState.SdkError != null)
                        {
                            disconnectionDetails = disconnectionDetails + " [ Reason: " + evt.ConnectionState.SdkError + " ] ";
                            // The HTTP status of the SDK error is what selects the
                            // permanent-failure branch below.
                            ScrErrorType = evt.ConnectionState.SdkError.HttpStatusCode;
                        }
                        Log4Net.WriteLog(AccountType + " : [ Username: " + Username + " ] Disconnection Detail: " + disconnectionDetails, LogType.INFO);
                    }
                    catch (Exception ex1)
                    {
                        Log4Net.WriteLog(AccountType + " : " + ex1.ToString(), LogType.ERROR);
                    }
                    // These HTTP statuses (unauthorized, forbidden, not found, not acceptable,
                    // conflict) are treated as permanent. Reconnection is disabled and a login
                    // failure is shown with the Reason text, which is empty when Reason was null.
                    // Any other status, or -1, leaves the reconnect policy as it was.
                    switch (ScrErrorType)
                    {
                        case 401:
                        case 403:
                        case 404:
                        case 406:
                        case 409:
                            isReconnectorAllowd = false;
                            StopReconnector();
                            String strErrMessage = ResourceStrings.GetStr_FromResources("MsgStr002");
                            strErrMessage = strErrMessage.Replace("[UNAME]", Username);
                            strErrMessage = strErrMessage.Replace("[ERROR]", disconnectionReason);
                            FormMain.controller.MainLogin_Failed(strErrMessage);
                            break;
                    }
                    // A reconnector starts only if the user did not log out, a login once
                    // succeeded and was not later barred, and none is already running. For
                    // example, a network drop with no SDK error after a good login starts one,
                    // while a disconnect raised by LogoutRainbow does not.
                    if (!isMannualLogout && isReconnectorAllowd && !isReconnectorRunning)
                    {
                        StartReconnector();
                    }
                    else if (Rbw_connectionState == RainbowConnectionState.Connecting)
                    {
                        Rbw_connectionState = RainbowConnectionState.Disconnected;
                    }
                    // The state is Disconnected after every disconnected event, whether or not a
                    // reconnector was started.
                    Rbw_connectionState = RainbowConnectionState.Disconnected;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Raiser_s the initialization performed.
        /// Called when initialization process is performed.
        /// The _SDK continue internally initialization process. We need to wait its end.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Rainbow_InitializationPerformed(object sender, EventArgs e)
        {
            try
            {
                // A false result means the credentials were accepted but SDK initialization
                // failed, so the generic MsgStr003 failure is reported instead of success.
                if (objRainbowApp.IsInitialized())
                {
                    Log4Net.WriteLog(AccountType + " :  Login process has been performed and the initialization process has been performed correctly.", LogType.INFO);
                    // Read receipts are switched on for every session this controller opens.
                    objRainbowApp.Restrictions.SendReadReceipt = true;
                    var domain = objRainbowApp.GetDomain();
                    Log4Net.WriteLog("Domain:" + domain, LogType.INFO);
                    var hostname = objRainbowApp.GetHostName();
                    Log4Net.WriteLog("Hostname:" + hostname, LogType.INFO);
                    // Subscriptions are fetched asynchronously, and the main window hears of
                    // success only from SubscriptionsCallBack.
                    objRainbowApp.GetUserSubscriptions((callback2) =>
                    {
                        this.SubscriptionsCallBack(callback2);
                    });
                }
                else
                {
                    Log4Net.WriteLog(AccountType + " :  Login initialization process failed!", LogType.INFO);
                    String strErrMessage = ResourceStrings.GetStr_FromResources("MsgStr003");
                    FormMain.controller.MainLogin_Failed(strErrMessage);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Subscriptionses the call back.
        /// </summary>
        /// <param name="callback">The callback.</param>
        private void SubscriptionsCallBack(SdkResult<List<Subscription>> callback)
        {
            try
            {
                // Starts true so that, when the server does not ask for the enterprise check, any
                // user who reached this point is accepted.
                bool isAuthentiacted = true;
                // The flag comes from the server settings response held in mainSettings, so the
                // licence rule is set by the server rather than by this client.
                bool IsCheckEnterprise = FormMain.controller.mainSettings.ServerSettingsResponce.LicenseResponseObj.IsCheckEnterprise;
                Log4Net.WriteLog(AccountType + " : IsCheckEnterprise [" + IsCheckEnterprise.ToString() + "] From Server for Rainbow Enterprise License.", LogType.INFO);
                // Check_IF_EnterpriseUser, and through it SetLicType, runs only when this flag is
                // true, so LicTypeRbw is left untouched otherwise.
                if (IsCheckEnterprise)
                {
                    isAuthentiacted = Check_IF_EnterpriseUser(callback);
                }
                if (isAuthentiacted)
                {
                    // The order is: log presence, set the agent name on the home tab, then
                    // announce success. The name is therefore set before MainLogin_Successful
                    // runs.
                    Log_Presence();

                    string strDispName = Get_DisplayName();
                    FormMain.controller.Set_TabHomeAgentName(strDispName);
                    FormMain.controller.MainLogin_Successful();
                }
                else
                {
                    Log4Net.WriteLog(AccountType + " :  Login Stopped! User do not have Rainbow Enterprise License.", LogType.INFO);
                    // On this path MainLogin_Successful is never called, so the main window only
                    // shows the licence message.
                    FormMain.controller.Show_RbwLicenseFailesMsg();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Checks if rbw enterprise user.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>System.Boolean.</returns>
        private bool Check_IF_EnterpriseUser(SdkResult<List<Subscription>> callback)
        {
            // Stays false for a null or empty subscription list, and on any exception, so those
            // cases count as non-enterprise.
            bool retValue = false;
            try
            {
                LogSubscriptionsCallBack(callback);
                if (callback.Data != null && callback.Data.Count > 0)
                {
                    foreach (Subscription subscription in callback.Data)
                    {
                        // The match is case-insensitive because both sides are lowercased, and it
                        // is a substring match, so an offer named "Rainbow ENTERPRISE" qualifies.
                        string strEnterprPFileLower = "Enterprise".ToLower();
                        string ProfileName = subscription.ProfileName.ToLower();
                        string OfferName = subscription.OfferName.ToLower();
                        // SetLicType runs for every subscription examined up to the first
                        // enterprise one, so the stored type is that of the last one examined. For
                        // [Business, Enterprise], Business is stored first, then Enterprise, and
                        // the loop breaks.
                        SetLicType(ProfileName, OfferName);

                        if (ProfileName.Contains(strEnterprPFileLower) || OfferName.Contains(strEnterprPFileLower))
                        {
                            retValue = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return retValue;
        }

        /// <summary>
        /// Sets the type of the lic.
        /// </summary>
        /// <param name="ProfileName">Name of the profile.</param>
        /// <param name="OfferName">Name of the offer.</param>
        private void SetLicType(string ProfileName, string OfferName)
        {
            try
            {
                // Essential is the default when nothing matches. Each later match overwrites
                // earlier ones, so the priority is Conference, then Room, Enterprise, Business and
                // Essential. For example, "business conference" yields Conference. The inputs
                // arrive lowercased, so the enum names are lowercased to match.
                LicenseType_Rbw LicType = LicenseType_Rbw.Essential;
                string strLType = LicenseType_Rbw.Essential.ToString().ToLower();
                if (ProfileName.Contains(strLType) || OfferName.Contains(strLType)) { LicType = LicenseType_Rbw.Essential; }

                strLType = LicenseType_Rbw.Business.ToString().ToLower();
                if (ProfileName.Contains(strLType) || OfferName.Contains(strLType)) { LicType = LicenseType_Rbw.Business; }

                strLType = LicenseType_Rbw.Enterprise.ToString().ToLower();
                if (ProfileName.Contains(strLType) || OfferName.Contains(strLType)) { LicType = LicenseType_Rbw.Enterprise; }

                strLType = LicenseType_Rbw.Room.ToString().ToLower();
                if (ProfileName.Contains(strLType) || OfferName.Contains(strLType)) { LicType = LicenseType_Rbw.Room; }

                strLType = LicenseType_Rbw.Conference.ToString().ToLower();
                if (ProfileName.Contains(strLType) || OfferName.Contains(strLType)) { LicType = LicenseType_Rbw.Conference; }

                // Written to the shared settings object, where other code can read it.
                FormMain.controller.mainSettings.LicTypeRbw = LicType;

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Logs the subscriptionses call back.
        /// </summary>
        /// <param name="callback">The callback.</param>
        private void LogSubscriptionsCallBack(SdkResult<List<Subscription>> callback)
        {
            try
            {
                // Each value is logged in its own try, so a null Result or IncorrectUseError loses
                // only that one line. Concatenating the list prints List's ToString, which is its
                // type name and not its contents.
                try
                {
                    Log4Net.WriteLog("SubscriptionsCallBack - Responce: callback.Result.Data [ " + callback.Data + " ]  ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    Log4Net.WriteLog("SubscriptionsCallBack - Responce: callback.Result.Success [ " + callback.Result + " ]  ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    // When IncorrectUseError is null, this throws. The catch logs the exception at
                    // ERROR level, and the method still returns normally.
                    Log4Net.WriteLog("SubscriptionsCallBack - Responce: Result.IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ] ", LogType.INFO);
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

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <returns>System.String.</returns>
        private string Get_DisplayName()
        {
            string DisplayName = string.Empty;
            try
            {
                // Picks the first non-blank value among FirstName, LastName and DisplayName.
                // FirstName " " with LastName "Doe" gives "Doe". If all three are blank, or an
                // exception occurs, the result is the empty string.
                Contact contact = objRainbowApp.GetContacts().GetCurrentContact();

                if (!string.IsNullOrWhiteSpace(contact.FirstName))
                {
                    DisplayName = contact.FirstName;
                }
                else if (!string.IsNullOrWhiteSpace(contact.LastName))
                {
                    DisplayName = contact.LastName;
                }
                else if (!string.IsNullOrWhiteSpace(contact.DisplayName))
                {
                    DisplayName = contact.DisplayName;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return DisplayName;
        }

        /// <summary>
        /// Logs the presence.
        /// </summary>
        private void Log_Presence()
        {
            try
            {
                Contacts contactCollection = objRainbowApp.GetContacts();
                // Tries the current contact's presences first. When that returns null, it looks
                // them up by the contact's Jid_im, and a failure in that fallback is logged.
                Dictionary<string, Presence> currentPresence = contactCollection.GetPresencesFromCurrentContact();
                try
                {
                    if (currentPresence == null)
                    {
                        Contact currentContact = contactCollection.GetCurrentContact();
                        currentPresence = contactCollection.GetPresencesFromContactJid(currentContact.Jid_im);
                    }
                }
                catch (Exception ex) { Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR); }
                // The count is 0 when no presence dictionary was found.
                int presenceCount = 0;
                if (currentPresence != null)
                {
                    presenceCount = currentPresence.Count;
                }
                Log4Net.WriteLog(AccountType + " : [ " + Username + " ] Total Presence Resource Count: [ " + presenceCount + " ]", LogType.INFO);
                // Writes one line per presence resource, each repeating the total count.
                foreach (KeyValuePair<string, Presence> keyValPair in currentPresence ?? new Dictionary<string, Presence>())
                {
                    Presence presence = keyValPair.Value;
                    Log4Net.WriteLog(AccountType + " : [ " + Username + " ]  Presence Resource: [ " + presence.Resource + " ] Total Count: [ " + presenceCount + " ]", LogType.INFO);
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Starts the reconnector.
        /// </summary>
        private void StartReconnector()
        {
            try
            {
                // Ticks serve as a generation id for the new thread. A thread keeps looping only
                // while its id equals ThreadID, so starting another reconnector or calling
                // StopReconnector makes older threads stop.
                ThreadID = DateTime.Now.Ticks;
                isReconnectorRunning = true;
                // Created with default settings, so it is a foreground thread.
                Thread reconT = new Thread(ReconnectorHandler);
                reconT.Start((object)ThreadID);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(AccountType + " : " + ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reconnectors the handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ReconnectorHandler(Object obj)
        {
            try
            {
                // The id arrives boxed because Thread.Start with ParameterizedThreadStart takes an
                // object.
                long threadID = (long)obj;
                while (isReconnectorRunning && (threadID == ThreadID && isReconnectorAllowd))
                {
                    try
                    {
                        Log4Net.WriteLog(AccountType + " : Trying to Reconnect. Rainbow account disconnected: [" + this.Username + "]. ", LogType.ERROR);
                        try
                        {
                            Log4Net.WriteLog(AccountType + " : objRainbowApp.Logout Called before Reconnection [" + this.Username + "]. ", LogType.ERROR);
                            // The old session is logged out and disposed, and the code waits 3
                            // seconds before the new login. Any failure in this step is ignored so
                            // that the login is still attempted.
                            this.objRainbowApp.Logout(null);
                            this.objRainbowApp.Dispose();
                            Thread.Sleep(3000);
                            objRainbowApp = null;
                        }
                        catch (Exception) { }
                        // LoginRainbow calls StopReconnector, so ThreadID is 0 when it returns.
                        // The loop condition is then false, and after the 20-second sleep the
                        // thread ends. A further attempt comes from the next disconnected event,
                        // which starts a new thread.
                        if (threadID != ThreadID || isMannualLogout) break;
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
        /// Stops the reconnector.
        /// </summary>
        private void StopReconnector()
        {
            try
            {
                // Only the flags change; the thread is not joined. A running reconnector sees the
                // change at its next loop condition, which may be after its current sleep.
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
