/*
 * Drives an agent's session with a call-distribution server whose JSON messages travel over a
 * Rainbow chat channel, from login through live call and state events to logout and automatic
 * reconnection. Login runs as a chain: the Rainbow client account connects, then the agent's
 * internal number, the running desktop client and the channel are checked in turn, then a
 * LOGIN_REQUEST is sent and its LOGIN_RESPONSE finishes setup in ProcessAfterLoginComplition.
 * Incoming server messages enter onMessageProcess_vACD, which updates the shared agent status, the
 * current state text and the outcome data, then hands UI work to methods that marshal onto the
 * main form's thread. A background loop started after login sends HRT_BEAT every ten seconds and,
 * when server traffic stops, logs out and reconnects; a saved snapshot then restores the agent's
 * unavailability. Every failure funnels into LogoutFromACD_Complete, which callers skip while
 * isloggingOut is set.
 */
using JsonMessages;
using LogApp;
using Newtonsoft.Json;
using RainbowDockDesktopApp.RainbowAccountHandler;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.Tab_ACD.AgentsLists;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using vCOMConfig;


namespace RainbowDockDesktopApp.Tab_ACD
{
    /// <summary>
    /// Holds two kinds of state: static fields read across the dock (auto answer, account id,
    /// outcome data, login flag) and per-instance session state for one agent. Nearly every method
    /// wraps its body in try/catch and only logs the exception, so failures show up as log entries,
    /// message boxes or default return values, never as exceptions reaching the caller.
    /// </summary>
    public class ACDTabController
    {
        #region Public_Data

        // vACD:
        public static bool vACDAutoAnswer = false;
        public static bool vACDAutoShowOnEvent = true;
        public static bool vACDAutoAnswer_ValueChanged = false;
        public static Hashtable vACDAlerts_Forms = new Hashtable();
        /// <summary>
        /// Stays -1 until a successful LOGIN_RESPONSE stores the server's account id in it.
        /// </summary>
        public static int AccountID = -1;
        /// <summary>
        /// Filled with the caller number (CLI) and group number (DDI) by every ringing or connected
        /// call notification, so an outcome can be recorded for the call later. A successful login
        /// replaces it with an empty request, so data from a previous session never carries over.
        /// </summary>
        public static csSetOutcomeRequest CurrentCall_SetOutcomeInfo = new csSetOutcomeRequest();
        public static bool CurrentCallReason_IsSend = false;
        /// <summary>
        /// Reset to true on every successful LOGIN_RESPONSE.
        /// </summary>
        public static bool IsPreparationTimeOn_Wrapup = true;
        /// <summary>
        /// Set true by a successful LOGIN_RESPONSE and by any state other than "Logged out"
        /// reaching Update_vACD_GUI. Set false when the GUI is shown as "Logged out". AGENT_STATE
        /// messages are only logged, not applied, while it is false.
        /// </summary>
        public static bool vACD_LoggedIn = false;
        /// <summary>
        /// The heartbeat loop starts no reconnection while fewer than 40 seconds have passed since
        /// this time.
        /// </summary>
        public static DateTime time_RainbowReconnection = DateTime.Now;
        /// <summary>
        /// Makes the heartbeat-driven reconnection (logout, five-second pause, new login) run as
        /// one block, so two such sequences cannot interleave.
        /// </summary>
        public static readonly object locker = new object();

        #endregion

        #region Local_Var

        /// <summary>
        /// Gives access to the main form, the main settings and the message box helper; every UI
        /// change in this class goes through controller.formMain.
        /// </summary>
        csController controller;
        // -----------------------
        ACD_RbwAPI_ClientAccount ClientAccount_Rbw;
        /// <summary>
        /// Receives the vRecord enable flag at login, the ongoing playback text from each HRT_BEAT
        /// and every vRECORDING_INFO event.
        /// </summary>
        public vACD_vRecord_PauseResume PauseResume_Controller;
        vACD_CRM_Connector CRM_Connector;
        // vACD:
        public JsonMessages.AgentStatus AgentStatus_ForAutoReconnect;
        /// <summary>
        /// The live agent status. It is replaced wholesale on login, on a changed AGENT_STATE and
        /// when resources close, so code that keeps a reference can hold a stale object;
        /// Get_AgentStatus hands out copies taken under a lock on it.
        /// </summary>
        public JsonMessages.AgentStatus Current_ACD_AgentStatus = new JsonMessages.AgentStatus();
        public string Current_vSuiteVersion = string.Empty;
        // ------------------
        TimerThreads_ACD timerThreads_ACD;
        // ------------
        public string Current_State = "Logged out";
        /// <summary>
        /// Last ALL_AGENTS_MINI list received; it stays null until the first list arrives and is
        /// handed to the agents-list dialog when that dialog opens.
        /// </summary>
        public List<csAgentStateMini> AgentStateMini_Current;
        public string ExtensionForTitle_ACD = string.Empty;
        // -----------
        public bool RainbowAgent_LoggedIn;
        /// <summary>
        /// True while LogoutFromACD_Complete runs. Every failure path checks it before starting
        /// another logout, so server ERROR or LOGOUT_RESPONSE messages and heartbeat checks
        /// arriving during teardown do not start a second one.
        /// </summary>
        bool isloggingOut;
        /// <summary>
        /// Set while one message is handled. A message that arrives in that time returns at once
        /// and is dropped, not queued.
        /// </summary>
        bool isMsgProcessing;
        /// <summary>
        /// When true, the next resource close clears the reconnect snapshot instead of taking one.
        /// Every successful login resets it to false.
        /// </summary>
        public bool isLogoutClickedFromButton;
        /// <summary>
        /// True from Trigger_AgentsLists until the agents-list dialog closes; ALL_AGENTS_MINI lists
        /// only reach the UI while it is set.
        /// </summary>
        bool AgentsLists_Triggerd;
        AgentsLists_DialogForm agentsLists_DialogForm;
        bool IsAgentsListsOpened;
        /// <summary>
        /// Queue filter passed to the agents-list dialog; Trigger_AgentsLists overwrites it, and
        /// its starting value is "ALL".
        /// </summary>
        string QueueNumber_Triggerd = "ALL";
        // --- Users Cred -----
        public string ACD_Rainbow_ServerAccount = "";
        public string Rainbow_ClientAccount_Username = "";
        public string Rainbow_ClientAccount_Password = "";

        /// <summary>
        /// AutoLogin proceeds only when the main Rainbow username equals this configured value.
        /// </summary>
        public string ACD_AgentUser_ForAutoConnectionCheck = "";
        // -----------------
        public string ACD_AgentID = "";
        public string ACD_Password = "";
        /// <summary>
        /// Compared against "office", "nomadic" and "other" by SendvACDLoginMsg and
        /// Set_NomadicStatus. Any other value logs in with "office" and changes no nomadic status.
        /// </summary>
        public string AgentDeviceOption = "office";
        /// <summary>
        /// Sent as the login phone extension only when the device option is "other" and this value
        /// is not blank.
        /// </summary>
        public string ACD_PhysicalExtension = "";
        // -----------------
        public bool ACD_LogoutOn_RainbowPresence;
        public bool ACD_DeleteMsgAfterRead;
        /// <summary>
        /// Taken from LOGIN_RESPONSE and cleared when the GUI shows "Logged out". The wallboard
        /// shows, and GROUPS_WITH_STATS is applied, only when both this flag and
        /// ACD_EnableAgentWallboard are true.
        /// </summary>
        public bool ACD_AgentWallboardLicensed_From_vACDServer = false;
        public bool ACD_EnableAgentWallboard_From_RainbowServer = false;
        public bool ACD_EnableAgentWallboard = false;
        public bool ACD_EnableAgentvRecord_Dock = false;
        /// <summary>
        /// When true, entering and leaving the "Unavailable" state is mirrored to the agent's
        /// Rainbow presence.
        /// </summary>
        public bool ACD_ChangeRainbowPresence;
        public bool ACD_AutoLogin;
        // ----------------------
        // --Rainbow app Cred ------
        public string Rainbow_AppID = "YOUR_RAINBOW_APP_ID";
        public string Rainbow_AppSecret = "YOUR_RAINBOW_APP_SECRET";
        public string Rainbow_Hostname = "openrainbow.com";
        // -----------------------------
        public SettingsACD Current_ACD_Settings = new SettingsACD();
        // vACD_HRT_BEAT:
        public DateTime LastTime_HRT_BEAT_Received = DateTime.Now;
        /// <summary>
        /// Generation token for the heartbeat loop: a loop keeps running only while this equals the
        /// value it was started with, and 0 stops every loop.
        /// </summary>
        public long vACD_HRT_BEAT_ThreadID;
        Thread thread_vACD_HRT_BEAT;
        DateTime LastConnectTime_Test = DateTime.Now;
        /// <summary>
        /// Limits the desktop-running check to at most once per 10 seconds.
        /// </summary>
        DateTime LastRBCheckTime = DateTime.Now;
        /// <summary>
        /// Records that Rainbow presence was set unavailable, so presence is only sent when the
        /// state changes in either direction.
        /// </summary>
        bool isUnAvailableSet;
        /// <summary>
        /// Time of the heartbeat loop's last pass; a gap of 60 seconds or more between passes makes
        /// the loop wait an extra 20 seconds before it checks anything.
        /// </summary>
        DateTime ThreadRuntime_Last = DateTime.Now;
        // -------------------
        #endregion

        #region Constructors
        public ACDTabController(csController _csController)
        {
            try
            {
                // Load_AppConfig runs before the helpers are built, so the settings fields hold
                // their configured values by the time anything else runs. If one of the
                // constructors below throws, the helpers after it stay null and only the log
                // records the failure.
                controller = _csController; Load_AppConfig();

                ClientAccount_Rbw = new ACD_RbwAPI_ClientAccount();

                PauseResume_Controller = new vACD_vRecord_PauseResume();

                CRM_Connector = new vACD_CRM_Connector();

                timerThreads_ACD = new TimerThreads_ACD(this);

                Log4Net.WriteLog("ACD TabController initialized", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region Load Settings
        public void Load_AppConfig()
        {
            try
            {
                // General ACD Settings
                ACD_DeleteMsgAfterRead = Convert.ToBoolean(ConfigurationManager.AppSettings["ACD_DeleteMsgAfterRead"].ToString().Trim());
                ACD_LogoutOn_RainbowPresence = Convert.ToBoolean(ConfigurationManager.AppSettings["ACD_LogoutOn_RainbowPresence"].ToString().Trim());
                ACD_AgentUser_ForAutoConnectionCheck = ConfigurationManager.AppSettings["ACD_AgentUser_ForAutoConnectionCheck"].ToString().Trim();
                ACD_AgentID = ConfigurationManager.AppSettings["ACD_AgentID"].ToString().Trim();
                // The password and the physical extension are read without Trim, so surrounding
                // spaces are kept. The password is saved encrypted; a value that does not decrypt,
                // such as one saved in plain text before, is used as it stands.
                ACD_Password = ConfigurationManager.AppSettings["ACD_Password"].ToString();
                string decrypted = new LicCryptography().DecryptOrder(ACD_Password);
                if (decrypted != "Invalid Key,False")
                    ACD_Password = decrypted;
                AgentDeviceOption = ConfigurationManager.AppSettings["AgentDeviceOption"].ToString().Trim();
                ACD_PhysicalExtension = ConfigurationManager.AppSettings["ACD_PhysicalExtension"].ToString();
                ACD_EnableAgentWallboard = Convert.ToBoolean(ConfigurationManager.AppSettings["ACD_EnableAgentWallboard"].ToString().Trim());
                ACD_ChangeRainbowPresence = Convert.ToBoolean(ConfigurationManager.AppSettings["ACD_ChangeRainbowPresence"].ToString().Trim());
                ACD_AutoLogin = Convert.ToBoolean(ConfigurationManager.AppSettings["ACD_AutoLogin"].ToString().Trim());
                // The ACD_EnableAgentCallRecording key feeds the vRecord dock flag.
                ACD_EnableAgentvRecord_Dock = Convert.ToBoolean(ConfigurationManager.AppSettings["ACD_EnableAgentCallRecording"].ToString().Trim());
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SetInitials
        private delegate void dSetInitials(MainSettings _mainSettings);
        public void SetInitials(MainSettings mainSettings)
        {
            try
            {
                // Standard marshalling pattern used throughout this class: off the UI thread, the
                // method calls itself again through Invoke, which blocks the calling thread until
                // the UI thread has finished; on the UI thread, the else branch does the work.
                if (controller.formMain.InvokeRequired)
                {
                    dSetInitials d = new dSetInitials(SetInitials);
                    controller.formMain.Invoke(d, new object[] { mainSettings });
                }
                else
                {
                    Rainbow_ClientAccount_Username = mainSettings.Username_Main;
                    Rainbow_ClientAccount_Password = mainSettings.Password_Main;

                    // A null anywhere along this settings path throws. The catch then leaves the
                    // Rainbow username and password already updated while the app id, secret and
                    // host name keep their previous values.
                    JsonMessagesRainbow.RainbowAppInfo appInfo = mainSettings.ServerSettingsResponce.RainbowAppInfo_ResponceObj.appInfo_ACD;

                    Rainbow_AppID = appInfo.AppID;
                    Rainbow_AppSecret = appInfo.AppSecret;
                    Rainbow_Hostname = appInfo.Hostname;

                    // Pre-fills the login control with the configured agent id and password.
                    controller.formMain.uControl_ACD_Login1.SetInitials(ACD_AgentID, ACD_Password);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region AutoLogin
        private delegate void d_AutoLogin();
        public void AutoLogin()
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    d_AutoLogin d = new d_AutoLogin(AutoLogin);
                    controller.formMain.Invoke(d);
                }
                else
                {
                    // Auto login needs four conditions at once: the setting is on, the dock's
                    // selected app is the ACD tab, the main Rainbow user is the configured
                    // auto-connection user, and the agent is not already logged in. Example: if
                    // the main user differs from ACD_AgentUser_ForAutoConnectionCheck, only an
                    // information line is logged.
                    if (ACD_AutoLogin)
                    { 
                        string selectedApp = controller.mainSettings.SelectedApp;
                        if (selectedApp == RandomClasses.Tabs.ACD.ToString())
                        {
                            string RainbowClientAccount_Username = Rainbow_ClientAccount_Username;
                            if (RainbowClientAccount_Username == ACD_AgentUser_ForAutoConnectionCheck)
                            {
                                if (RainbowAgent_LoggedIn == false)
                                {
                                    Log4Net.WriteLog("vACD: Logging in vACD by AutoLoginMethod. ACD_AutoLogin [ " + ACD_AutoLogin + " ]", LogType.INFORM);
                                    // Runs the login panel's click handler with null sender and
                                    // arguments, so auto login follows the same path as a manual
                                    // click, and then brings the ACD tab to the front.
                                    controller.formMain.uControl_ACD_Login1.panel_Login_Click(null, null);
                                    controller.ShowTab_UserControl(RandomClasses.Tabs.ACD);
                                }
                            }
                            else
                            {
                                Log4Net.WriteLog("vACD: Not Logging in vACD by AutoLoginMethod Because loggingin with fresh Rainbow User. ACD_AutoLogin [ " + ACD_AutoLogin + " ] But:  Main Username  [ " + RainbowClientAccount_Username + " ]  ACD_AgentUser_ForAutoConnectionCheck [ " + ACD_AgentUser_ForAutoConnectionCheck + " ] ", LogType.INFORM);
                            }
                        }
                        else
                        {
                            Log4Net.WriteLog("vACD: Not Logging in vACD by AutoLoginMethod Because Selected App in Dock is not ACD. SelectedApp [ " + selectedApp + " ]", LogType.INFORM);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            } 
        }
        #endregion

        #region Rainbow Account

        #region Connect_ClientAccount
        public void Connect_ClientAccount_Rbw(string Uname, string Pwd)
        {
            try
            {
                string UName = Rainbow_ClientAccount_Username;
                string Pword = Rainbow_ClientAccount_Password;

                // The arguments only decide whether a login is attempted; the login itself always
                // uses the stored Rainbow username and password fields, which is also what the
                // heartbeat reconnect passes. When either argument is blank, an error box from
                // resource MsgStr003 is shown and no login happens.
                if (!string.IsNullOrWhiteSpace(Uname) && !string.IsNullOrWhiteSpace(Pwd))
                {
                    ClientAccount_Rbw.LoginRainbowAccount(UName, Pword, Rainbow_AppID, Rainbow_AppSecret, Rainbow_Hostname);
                }
                else
                {
                    string Msg = ResourceStrings.GetStr_FromResources("MsgStr003");
                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region Check_IsisValidAgent
        /// <summary>
        /// One step of the login chain: a connected account with a valid internal number moves on
        /// to the desktop check. A failed check tears the session down first (unless a teardown is
        /// already running) and then shows MsgStr004 for a bad number or MsgStr005 for no
        /// connection, so the tab is already reset when the agent reads the error.
        /// </summary>
        public void Check_IsisValidAgent(bool isClientAccount_Connected)
        {
            try
            {
                if (isClientAccount_Connected)
                {
                    if (ClientAccount_Rbw.isValidInternalNumber())
                    {
                        Check_IsRainbowRunningOnDesktop();
                    }
                    else
                    {
                        if (isloggingOut == false)
                        {
                            LogoutFromACD_Complete(true);
                        }
                        string Msg = ResourceStrings.GetStr_FromResources("MsgStr004");
                        controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (isloggingOut == false)
                    {
                        LogoutFromACD_Complete(true);
                    }
                    string Msg = ResourceStrings.GetStr_FromResources("MsgStr005");
                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region Check_IsRainbowRunningOnDesktop

        /// <summary>
        /// Next step of the chain: if Rainbow is running on the desktop, the channel check is
        /// started on the client account. Otherwise the session is torn down and MsgStr006 is
        /// shown, the same message the heartbeat loop shows when Rainbow stops running.
        /// </summary>
        public void Check_IsRainbowRunningOnDesktop()
        {
            try
            {
                if (ClientAccount_Rbw.IsRainbowRunningOnDesktop())
                {
                    ClientAccount_Rbw.GetAndCheckIFChannelIsCreated();
                }
                else
                {
                    if (isloggingOut == false)
                    {
                        LogoutFromACD_Complete(true);
                    }

                    string Msg = ResourceStrings.GetStr_FromResources("MsgStr006");
                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion

        #endregion

        #region Connect_ServerAccount_Rbw
        private void Connect_ServerAccount_Rbw(string AgentExt)
        {
        }
        #endregion


        #region LoginWithRainbowClientAccount

        #region ShowACDTabAfterLoginComplete

        public void ShowACDTabAfterLoginComplete(bool isServerAccount_Connected)
        {
        }
        #endregion

        #endregion


        #region ACD Login

        #region ShowACDTabAfterLoginComplete_V2

        /// <summary>
        /// Last step before the server login: a created channel sends LOGIN_REQUEST. Without a
        /// channel, RainbowAgent_LoggedIn is cleared, the session is torn down and MsgStr016 is
        /// shown.
        /// </summary>
        public void ShowACDTabAfterLoginComplete_V2(bool ChannelCreated)
        {
            try
            {
                if (ChannelCreated)
                {
                    SendvACDLoginMsg();
                }
                else
                {
                    RainbowAgent_LoggedIn = false;

                    if (isloggingOut == false)
                    {
                        LogoutFromACD_Complete(true);
                    }

                    string Msg = ResourceStrings.GetStr_FromResources("MsgStr016");
                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion


        #region ProcessAfterLoginComplition

        public void ProcessAfterLoginComplition(bool isACDServerConnected)
        {
            try
            {
                // The login-response wait is stopped first in both branches, so its timeout cannot
                // fire after the result is known.
                timerThreads_ACD.Stop_vACD_LoginResponceWait();

                if (isACDServerConnected)
                {
                    AgentsLists_Triggerd = false;

                    string Extension = Current_ACD_AgentStatus.PhoneExtension;
                    // The nomadic status is set from the phone extension reported in the login
                    // response, not from the configured one.
                    Set_NomadicStatus(Extension);
                    RainbowAgent_LoggedIn = true;
                    // RainbowAgent_LoggedIn is set before the wallboard settings are applied
                    // because ApplyWallboardSettings passes that flag to the stats panel; in the
                    // other order the panel would be told the agent is still logged out.
                    ApplyWallboardSettings(ACD_EnableAgentWallboard);

                    // Show vDOCK ACD Tab
                    controller.ShowTab_UserControl(RandomClasses.Tabs.ACD);
                    controller.formMain.uControl_ACD_Login1.SetControlsForLogin(false);
                    // LastTime_HRT_BEAT_Received is reset after the loop starts, so the new loop
                    // gets a full 90 or 300 second window before it counts server silence.
                    Start_vACD_HRT_BEAT();
                    LastTime_HRT_BEAT_Received = DateTime.Now;
                    Set_ExtensionForTitle(Extension);
                    // ---- Save Login Settings -----
                    string Rainbow_UserName = Rainbow_ClientAccount_Username;
                    // Saves the Rainbow user, agent id, password, device option and
                    // server-reported extension, so the next start can fill the login form with
                    // the values that worked.
                    FormMain.controller.SettingsTab_Controller.Save_ACD_LoginSettings_Config(Rainbow_UserName, ACD_AgentID, ACD_Password, AgentDeviceOption, Extension);
                    controller.formMain.uControl_ACD1.IsButton_Login_Logout_Clicked = false;
                    isLogoutClickedFromButton = false;
                    // If vCRM is licensed - Start vCRM's Wrap Up & Callback Queue
                    if (controller.mainSettings.CRMTab_Licensed)
                    {
                        // The CRM wrap-up and callback queue only starts when the CRM tab is
                        // licensed; CloseAll_ACDTab stops it on every logout without that check.
                        CRM_Connector.StartQueue();
                    }

                    LastConnectTime_Test = DateTime.Now;

                    Log4Net.WriteLog("Connection to ACD Server Established.", LogType.INFORM);
                    FormMain.controller.formMain.CloseMessageBanner();
                }
                else
                {
                    // A failed server login ends the same way as the other chain failures:
                    // tear-down unless one is running, then error box MsgStr017.
                    RainbowAgent_LoggedIn = false;

                    if (isloggingOut == false)
                    {
                        LogoutFromACD_Complete(true);
                    }

                    string Msg = ResourceStrings.GetStr_FromResources("MsgStr017");
                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region LogOutFromRainbowACD_WithErrorMsg
        public void LogOutFromRainbowACD_WithErrorMsg(string _Msg, bool isShowMsg)
        {
            try
            {
                // Tears the session down unless a teardown is already running, then shows the
                // given text, or only logs it when isShowMsg is false.
                if (isloggingOut == false)
                {
                    LogoutFromACD_Complete(true);

                }
                if (isShowMsg == true)
                {
                    controller.ShowMsgBox(_Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Log4Net.WriteLog("_Msg: " + _Msg, LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion

        #endregion

        #region Logout from AVC Tab

        #region CloseAll_ACDTab

        /// <summary>
        /// Teardown order: stop the login wait, send LOGOUT_REQUEST while the Rainbow account that
        /// carries it is still connected, then clear the login flag, reset the status and GUI, stop
        /// the heartbeat loop, clear the title, log out of Rainbow, stop the CRM queue and close
        /// the banner.
        /// </summary>
        public void CloseAll_ACDTab()
        {
            try
            {
                Log4Net.WriteLog("CloseAll_ACDTab", LogType.INFORM);

                timerThreads_ACD.Stop_vACD_LoginResponceWait();

                SendvACDLogoutMsg();

                if (FormMain.isClosing_OnExit)
                {
                    // On application exit the thread pauses two seconds after queuing the logout
                    // request, before the Rainbow account below is logged out and the form closes.
                    Thread.Sleep(2000);
                }

                RainbowAgent_LoggedIn = false;
                // --- vACD -------
                CloseResources_vACD();
                // Only clears the generation token; a loop that is already running leaves after
                // its current sleep, at most about 30 seconds later.
                Stop_vACD_HRT_BEAT();

                Set_ExtensionForTitle("");

                ClientAccount_Rbw.LogoutRainbowAccount();

                CRM_Connector.StopQueue();
                FormMain.controller.formMain.CloseMessageBanner();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion

        #region LogoutFromACD_Complete
        /// <summary>
        /// Full teardown shared by every failure path. isloggingOut is set first, so messages and
        /// heartbeat checks arriving during CloseAll_ACDTab see it and skip starting another
        /// teardown. ShowACDLoginTab false is used by the heartbeat reconnect so the visible tab
        /// does not change. The flag is cleared in the catch as well, so a failed teardown never
        /// blocks later logouts.
        /// </summary>
        private void LogoutFromACD_Complete(bool ShowACDLoginTab)
        {
            try
            {
                isloggingOut = true;
                Log4Net.WriteLog("LogoutFromACD_Complete", LogType.INFORM);
                CloseAll_ACDTab();

                controller.formMain.uControl_ACD_Login1.SetControlsForLogin(false);

                if (ShowACDLoginTab == true)
                {
                    controller.ShowTab_UserControl(RandomClasses.Tabs.ACD);
                }
                ChangeCursor(false);
                isloggingOut = false;
            }
            catch (Exception ex)
            {
                isloggingOut = false;
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #endregion

        #region vACD Web Soccket Messages

        #region onMessageProcess_vACD

        public void onMessageProcess_vACD(string Data, DateTime CreationTime)
        {
            // Re-entry guard: a message that arrives while another is still being handled is
            // dropped. This return sits outside the try, so it leaves the flag as the running
            // handler set it.
            if (isMsgProcessing)
            {
                return;
            }

            isMsgProcessing = true;

            try
            {
                Log4Net.WriteLog("vACD WebSocket Message: " + Data, LogType.INFORM);

                // The envelope carries Type, Value and an encrypted CreationTime. The decrypted
                // text must match "ddMMyyyy HH:mm:ss" exactly; otherwise ParseExact throws, the
                // catch logs it and the whole message is ignored, without refreshing the heartbeat
                // time.
                csJsonObject obj = JsonConvert.DeserializeObject<csJsonObject>(Data);

                LicCryptography licCryptography = new LicCryptography();
                string decrypt = licCryptography.Decrypt(obj.CreationTime);
                DateTime decryptCreationTime = DateTime.ParseExact(decrypt, "ddMMyyyy HH:mm:ss", CultureInfo.InvariantCulture);

                if (!ClientAccount_Rbw.isAckMessageCommunication)
                {
                    // Unless the account uses ack communication, a message is discarded when its
                    // embedded time and the channel's CreationTime differ by more than 600 seconds
                    // either way. Example: channel time 10:00:00 with embedded 10:12:00 gives a
                    // difference of -720 s, and 720 > 600 discards it; embedded 10:09:00 gives 540
                    // s and is kept.
                    TimeSpan timedifference = CreationTime.Subtract(decryptCreationTime);
                    if (Math.Abs(timedifference.TotalSeconds) > 600)
                    {
                        Log4Net.WriteLog("Received Message is discarded because CreationTime is not valid WRT Data's CreationTime.", LogType.INFORM);
                        return;
                    }
                }

                // Every message that passes the checks counts as a sign of life for the heartbeat
                // loop, not only HRT_BEAT.
                LastTime_HRT_BEAT_Received = DateTime.Now;

                switch (obj.Type)
                {
                    case "LOGIN_RESPONSE":
                        {
                            Login_Response_Agent loginresponce = JsonConvert.DeserializeObject<Login_Response_Agent>(((object)obj.Value).ToString());
                            if (loginresponce.IsSuccess)
                            {
                                // A successful login resets the wrap-up flag and the outcome data,
                                // stores the account id and server version, and passes the vRecord
                                // flag together with that version to the pause/resume controller.
                                IsPreparationTimeOn_Wrapup = true;
                                CurrentCall_SetOutcomeInfo = new csSetOutcomeRequest();
                                Log4Net.WriteLog("LOGIN_RESPONSE: IsSuccess [" + loginresponce.IsSuccess + " ] IsAgentWallboardLicensed [ " + loginresponce.IsAgentWallboardLicensed + " ]", LogType.INFORM);
                                AccountID = loginresponce.AccountID;
                                Current_vSuiteVersion = loginresponce.ServerVersion;

                                ACD_AgentWallboardLicensed_From_vACDServer = loginresponce.IsAgentWallboardLicensed;
                                PauseResume_Controller.Apply_isvRecord_Enabled(loginresponce.IsvRECORDEnable, Current_vSuiteVersion);

                                // The status is rebuilt from the response. Auto answer comes from
                                // the local static setting, not from the server, the state enum is
                                // left at its default, and the long timestamps are converted by
                                // GetDateTimeFromLong.
                                Current_ACD_AgentStatus = new JsonMessages.AgentStatus(loginresponce.AgentExtension.Trim(),
                                                                                   loginresponce.AgentStatus.IsLoggedin,
                                                                                   loginresponce.AgentStatus.RaiseHand,
                                                                                   loginresponce.AgentStatus.IsAvailable,
                                                                                   vACDAutoAnswer,
                                                                                   loginresponce.AgentStatus.UnAvailibilityReason,
                                                                                   default(AgentStatuses),
                                                                                   loginresponce.AgentStatus.Name,
                                                                                   string.Empty,
                                                                                   string.Empty,
                                                                                   loginresponce.AgentStatus.AssociatedGroups,
                                                                                   string.Empty,
                                                                                   -1,
                                                                                   false,
                                                                                   loginresponce.AgentStatus.OtherParty,
                                                                                   loginresponce.AgentStatus.Direction,
                                                                                   loginresponce.AgentStatus.LastGroupNumber,
                                                                                   loginresponce.AgentStatus.LastGroupName,
                                                                                   loginresponce.AgentStatus.CallerNumber,
                                                                                   loginresponce.AgentStatus.CSTACallID,
                                                                                   loginresponce.PhoneExtension,
                                                                                   vACDConstants.GetDateTimeFromLong(loginresponce.AgentStatus.AcdBusyStartTime),
                                                                                   vACDConstants.GetDateTimeFromLong(loginresponce.AgentStatus.AvailibilityTime),
                                                                                   vACDConstants.GetDateTimeFromLong(loginresponce.AgentStatus.LastStateTime),
                                                                                   vACDConstants.GetDateTimeFromLong(loginresponce.AgentStatus.LoggedinTime),
                                                                                   vACDConstants.GetDateTimeFromLong(loginresponce.AgentStatus.RaiseHandTime),
                                                                                   loginresponce.AgentStatus.AgentType,
                                                                                   loginresponce.AgentStatus.CanSetGroups,
                                                                                   loginresponce.AgentStatus.Departments,
                                                                                   loginresponce.AgentStatus.CSTAState,
                                                                                   loginresponce.AgentStatus.PExtension,
                                                                                   loginresponce.AgentStatus.NExtension,
                                                                                   0);

                                // A call type of "I" (ignoring case and spaces) becomes
                                // "Internal"; every other value, including an empty one, becomes
                                // "External".
                                if (loginresponce.AgentStatus.CallType.ToUpper().Trim() == "I")
                                {
                                    Current_ACD_AgentStatus.CallType = "Internal";
                                }
                                else
                                {
                                    Current_ACD_AgentStatus.CallType = "External";
                                }

                                lock (Current_ACD_Settings)
                                {
                                    // The settings object is replaced by a new one holding the
                                    // response's absence reasons and outcome configuration, and
                                    // the placeholder "select" entries are then appended to its
                                    // primary outcomes.
                                    Current_ACD_Settings = new SettingsACD()
                                    {
                                        AbsenseReasons = new ArrayList(loginresponce.SettingsACD.AbsenseReasons),
                                        PrimaryOutcomeEnable = loginresponce.SettingsACD.PrimaryOutcomeEnable,
                                        PrimaryOutComes = new Collection<csPrimaryOutcomeData>(loginresponce.SettingsACD.PrimaryOutComes),
                                        PrimaryOutcomeTitle = loginresponce.SettingsACD.PrimaryOutcomeTitle,
                                        SecondaryOutcomeEnable = loginresponce.SettingsACD.SecondaryOutcomeEnable,
                                        SecondaryOutcomeTitle = loginresponce.SettingsACD.SecondaryOutcomeTitle,
                                    };
                                    Current_ACD_Settings.PrimaryOutComes = Add_Select_TextObjectin_Outcomes(Current_ACD_Settings.PrimaryOutComes);
                                }


                                // Whatever state the server reports, the tab always starts at
                                // "Unavailable".
                                Current_State = "Unavailable";
                                vACD_LoggedIn = true;

                                // Order after a successful login: the local auto-answer preference
                                // is sent first, then any pending unavailability from before a
                                // reconnect is restored, and only then does
                                // ProcessAfterLoginComplition start the heartbeat and show the
                                // tab.
                                SendvACD_AutoAnswer_Msg(Current_ACD_AgentStatus.AgentExtension, vACDAutoAnswer, Current_ACD_AgentStatus.PhoneExtension);
                                SendSettingsToACDServer_AfterAutoReconnect();

                                ProcessAfterLoginComplition(true);
                            }
                            else
                            {
                                Log4Net.WriteLog("LOGIN_RESPONSE: IsSuccess = " + loginresponce.IsSuccess + ".Error Msg = " + loginresponce.Error + ".", LogType.INFORM);
                                // Failure handling by error text. Every error except
                                // LOGINUSER_FAILED_CONNECTIONFAILED tears the session down.
                                // LOGIN_FAILED_CREDENTIAL shows box MsgStr007. Every other error
                                // shows "Agent login failed." with the server's reason appended
                                // when it is not blank. Example: a connection failure shows "Agent
                                // login failed. Reason: LOGINUSER_FAILED_CONNECTIONFAILED" with no
                                // teardown.
                                if (loginresponce.Error.Trim() != "LOGINUSER_FAILED_CONNECTIONFAILED" && loginresponce.Error.Trim() != "LOGIN_FAILED_CREDENTIAL")
                                {
                                    LogoutFromACD_Complete(true);
                                }

                                if (loginresponce.Error.Trim() == "LOGIN_FAILED_CREDENTIAL")
                                {
                                    LogoutFromACD_Complete(true);
                                    string Msg = ResourceStrings.GetStr_FromResources("MsgStr007");
                                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                if (loginresponce.Error.Trim() != "LOGIN_FAILED_CREDENTIAL")
                                {
                                    string Msg = "Agent login failed.";
                                    if (!string.IsNullOrWhiteSpace(loginresponce.Error))
                                    {
                                        Msg = "Agent login failed. Reason: " + loginresponce.Error.Trim();
                                    }

                                    controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // Runs for every failed login, so the status resets to logged out
                                // and a reconnect snapshot is taken.
                                CloseResources_vACD();
                            }
                        }
                        break;
                    case "HRT_BEAT":
                        {
                            LastTime_HRT_BEAT_Received = DateTime.Now;

                            // HRT_BEAT's value carries the ongoing playbacks as text; it is passed
                            // on only when it is not blank.
                            string OngoingPlaybacks = "";
                            if (obj.Value != null)
                            {
                                OngoingPlaybacks = ((object)obj.Value).ToString();
                            }

                            if (!string.IsNullOrWhiteSpace(OngoingPlaybacks))
                            {
                                PauseResume_Controller.SetPauseResume_Availibility(OngoingPlaybacks);
                            }

                        }
                        break;
                    case "AGENT_STATE":
                        {
                            if (vACD_LoggedIn)
                            {
                                JsonMessages.AgentStatus UpdatedState = JsonConvert.DeserializeObject<JsonMessages.AgentStatus>(((object)obj.Value).ToString());
                                Log4Net.WriteLog("New Status Agent:" + UpdatedState.AgentExtension + " Status:" + UpdatedState.AgentState.ToString(), LogType.INFORM);
                                // The GUI is refreshed only when one of these seven fields differs
                                // from the current status. A message that changes only groups or
                                // the CSTA call id goes to the else branch, which patches those
                                // two fields in place.
                                if (UpdatedState.AgentState != Current_ACD_AgentStatus.AgentState
                                    ||
                                    Current_ACD_AgentStatus.RaiseHand != UpdatedState.RaiseHand
                                    ||
                                    Current_ACD_AgentStatus.Name != UpdatedState.Name
                                    ||
                                    Current_ACD_AgentStatus.OtherParty != UpdatedState.OtherParty
                                    ||
                                    Current_ACD_AgentStatus.LastGroupName != UpdatedState.LastGroupName
                                    ||
                                    Current_ACD_AgentStatus.LastGroupNumber != UpdatedState.LastGroupNumber
                                    ||
                                    Current_ACD_AgentStatus.UnAvailibilityReason != UpdatedState.UnAvailibilityReason
                                    )
                                {
                                    // An update whose state is None is ignored entirely, even when
                                    // other fields changed.
                                    if (UpdatedState.AgentState != AgentStatuses.None)
                                    {
                                        // The new state text is derived from the enum together
                                        // with the current text, then the stored status is
                                        // replaced by a copy of the update, so later changes to
                                        // the deserialized object do not reach it.
                                        string AgentState = vACDConstants.GetAgentState(UpdatedState.AgentState, Current_State);
                                        Log4Net.WriteLog("[ Current_State: " + Current_State + " ] [Current_State New: " + AgentState + " ]", LogType.INFORM);
                                        Current_ACD_AgentStatus = vACDConstants.Get_AgentStatus_Copy(UpdatedState);

                                        if (UpdatedState.CallType.ToUpper().Trim() == "I")
                                        {
                                            Current_ACD_AgentStatus.CallType = "Internal";
                                        }
                                        else
                                        {
                                            Current_ACD_AgentStatus.CallType = "External";
                                        }

                                        Update_vACD_GUI(Current_ACD_AgentStatus, AgentState, Current_State);
                                    }
                                }
                                else
                                {
                                    Current_ACD_AgentStatus.AssociatedGroups = vACDConstants.Get_AssociatedGroups_Copy(UpdatedState.AssociatedGroups);

                                    // An empty CSTA call id in an update never clears the one
                                    // already stored.
                                    if (!string.IsNullOrEmpty(UpdatedState.CSTACallID))
                                    {
                                        Current_ACD_AgentStatus.CSTACallID = UpdatedState.CSTACallID;
                                    }
                                }

                                // When CRM is licensed it receives the status after every
                                // AGENT_STATE, whether or not the GUI changed.
                                if (controller.mainSettings.CRMTab_Licensed)
                                {
                                    CRM_Connector.PassEventToCRM(Current_ACD_AgentStatus, null);
                                }
                            }
                            else
                            {
                                Log4Net.WriteLog("vACD Logged Out. AGENT_STATE", LogType.INFORM);
                            }
                        }
                        break;
                    case "GROUPS_WITH_STATS":
                        {
                            // Stats are applied only when the server licenses the agent wallboard
                            // and the local setting enables it.
                            if (ACD_AgentWallboardLicensed_From_vACDServer && ACD_EnableAgentWallboard)
                            {

                                List<GroupItem> groupItems = JsonConvert.DeserializeObject<List<GroupItem>>(((object)obj.Value).ToString());
                                Update_vACD_vBoardStats(groupItems);
                            }
                        }
                        break;
                    case "LOGOUT_RESPONSE":
                        {
                            // A server logout or error tears the session down and shows the login
                            // tab, unless a teardown is already running.
                            if (isloggingOut == false)
                            {
                                LogoutFromACD_Complete(true);
                            }
                        }
                        break;
                    case "ERROR":
                        {
                            if (isloggingOut == false)
                            {
                                LogoutFromACD_Complete(true);
                            }
                        }
                        break;
                    case "GROUPCALL_NOTIFY":
                        {
                            // Call notifications all follow one pattern: set the state text,
                            // record CLI and DDI for the outcome, store a non-empty CSTA call id,
                            // then update the call panel and CRM through OnIncommingCall.
                            Current_State = "Ringing In (ACD)";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, "Ringing In (ACD)");
                        }
                        break;
                    case "SCREENCALL_NOTIFY":
                        {
                            // Unlike the ringing notifications, SCREENCALL_NOTIFY and
                            // CALLBACK_ACTIVE leave the stored CSTA call id unchanged.
                            Current_State = "Connected (ACD)";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;
                            OnIncommingCall(callData, "Connected (ACD)");
                        }
                        break;
                    case "CALLBACK_DIALING":
                        {
                            Current_State = "Ringing Callback";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, "Ringing Callback");
                        }
                        break;
                    case "CALLBACK_ACTIVE":
                        {
                            Current_State = "Connected Callback";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;
                            OnIncommingCall(callData, "Connected Callback");
                        }
                        break;
                    case "SCHEDULEDCALLBACK_DIALING":
                        {
                            // Scheduled, contact and abandoned callbacks pass Current_State
                            // itself, which was just set to the same text.
                            Current_State = "Ringing Scheduled";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, Current_State);
                        }
                        break;
                    case "SCHEDULEDCALLBACK_ACTIVE":
                        {
                            Current_State = "Connected Scheduled";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, Current_State);
                        }
                        break;
                    case "CONTACTCALLBACK_DIALING":
                        {
                            Current_State = "Ringing Contact";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, Current_State);
                        }
                        break;
                    case "CONTACTCALLBACK_ACTIVE":
                        {
                            Current_State = "Connected Contact";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, Current_State);
                        }
                        break;
                    case "REMOVECALLBACK_DIALING":
                        {
                            Current_State = "Ringing Abandoned";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, Current_State);
                        }
                        break;
                    case "REMOVECALLBACK_ACTIVE":
                        {
                            Current_State = "Connected Abandoned";
                            csGroupCallNotify callData = JsonConvert.DeserializeObject<csGroupCallNotify>(((object)obj.Value).ToString());
                            CurrentCall_SetOutcomeInfo.CLI = callData.CallerNumber;
                            CurrentCall_SetOutcomeInfo.DDI = callData.GroupNumber;

                            if (!string.IsNullOrEmpty(callData.CSTACallID))
                            {
                                Current_ACD_AgentStatus.CSTACallID = callData.CSTACallID;
                            }
                            OnIncommingCall(callData, Current_State);
                        }
                        break;
                    case "ACCOUNT_INFO":
                        {
                            // Mid-session settings refresh, built the same way as the login
                            // settings, including the appended placeholder outcomes.
                            SettingsACD AccountInfo = JsonConvert.DeserializeObject<SettingsACD>(((object)obj.Value).ToString());

                            lock (Current_ACD_Settings)
                            {
                                Current_ACD_Settings = new SettingsACD()
                                {
                                    AbsenseReasons = new ArrayList(AccountInfo.AbsenseReasons),
                                    PrimaryOutcomeEnable = AccountInfo.PrimaryOutcomeEnable,
                                    PrimaryOutComes = new Collection<csPrimaryOutcomeData>(AccountInfo.PrimaryOutComes),
                                    PrimaryOutcomeTitle = AccountInfo.PrimaryOutcomeTitle,
                                    SecondaryOutcomeEnable = AccountInfo.SecondaryOutcomeEnable,
                                    SecondaryOutcomeTitle = AccountInfo.SecondaryOutcomeTitle
                                };
                                Current_ACD_Settings.PrimaryOutComes = Add_Select_TextObjectin_Outcomes(Current_ACD_Settings.PrimaryOutComes);
                            }
                        }
                        break;
                    case "vRECORDING_INFO":
                        {
                            csRecordingInfo recordingInfo = JsonConvert.DeserializeObject<csRecordingInfo>(((object)obj.Value).ToString());
                            PauseResume_Controller.Process_RecordingStatusEvent(recordingInfo);
                        }
                        break;
                    case "TELEPHONY_EVENT":
                        {
                            if (controller.mainSettings.CRMTab_Licensed)
                            {
                                // Telephony events are only parsed and passed on when CRM is
                                // licensed, together with the current state text.
                                csTelephonyEvent telephonyEvent = JsonConvert.DeserializeObject<csTelephonyEvent>(((object)obj.Value).ToString());
                                CRM_Connector.PassEventToCRM(telephonyEvent, Current_State);
                            }
                        }
                        break;
                    case "ALL_AGENTS_MINI":
                        {
                            // The list is always stored, but ApplyAgentsLists only shows it while
                            // an agents-list request is active.
                            List<csAgentStateMini> _Mini = JsonConvert.DeserializeObject<List<csAgentStateMini>>(((object)obj.Value).ToString());
                            AgentStateMini_Current = _Mini;
                            ApplyAgentsLists(_Mini);
                        }
                        break;
                    // Unknown message types are ignored, yet they have already refreshed the
                    // heartbeat time.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            finally
            {
                // The finally block also runs after the stale-message return, so a discarded
                // message never leaves the flag set.
                isMsgProcessing = false;
            }
        }
        #endregion

        #region Send Msgs To vACD_Company
        #region SendvACDLoginMsg
        private void SendvACDLoginMsg()
        {
            try
            {

                string AgentID = ACD_AgentID;
                string Password = ACD_Password;
                string PhoneExtention = ClientAccount_Rbw.AgentNumber;
                // The extension sent is "office" unless the device option is "nomadic", or "other"
                // with a non-blank physical extension. Example: option "other" with extension 4021
                // sends "4021"; option "other" with a blank extension sends "office".
                PhoneExtention = "office";

                if (AgentDeviceOption == "nomadic")
                {
                    PhoneExtention = "nomadic";
                }
                else if (AgentDeviceOption == "other" && !string.IsNullOrWhiteSpace(ACD_PhysicalExtension))
                {
                    PhoneExtention = ACD_PhysicalExtension;
                }

                Login_Request request = new Login_Request("", AgentID, Password, PhoneExtention, false);

                csJsonObject obj = new csJsonObject(JsonRequests.LOGIN_REQUEST.ToString(), request);
                string Message = JsonConvert.SerializeObject(obj);
                Log4Net.WriteLog("ACD - Sending Login_Request: UFID [ ] Uname [ " + AgentID + " ] ext [ " + PhoneExtention + " ] issuper [ false ] ", LogType.INFORM);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                // The login-response wait starts only after the request has been handed to the
                // channel; ProcessAfterLoginComplition and CloseAll_ACDTab stop it.
                timerThreads_ACD.Start_vACD_LoginResponceWait();

                Log4Net.WriteLog("vACD Server Account Message Sent 'Login_Request'", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACDLogoutMsg
        public void SendvACDLogoutMsg()
        {
            try
            {
                // Sets the wait cursor; this method never clears it, which happens in the finally
                // of CloseResources_vACD and at the end of LogoutFromACD_Complete.
                ChangeCursor(true);
                csJsonObject obj = new csJsonObject(JsonRequests.LOGOUT_REQUEST.ToString(), string.Empty);

                string Message = JsonConvert.SerializeObject(obj);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent 'Logout_Request'", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_AvailableMsg
        public void SendvACD_Available_Msg(string AgentExtension, bool Available, string Reason, string PhoneExtension)
        {
            try
            {

                // AgentStatusRequest takes its flags by position; each sender sets only its own
                // flag and leaves the others false: availability in the third position here, raise
                // hand in the second and auto answer in the fourth in the methods below.
                AgentStatusRequest obj = new AgentStatusRequest(
                    AgentExtension, false, Available, false, false, Reason, PhoneExtension);

                csJsonObject request = new csJsonObject(JsonRequests.SET_AVAILABILITY.ToString(), obj);

                string Message = JsonConvert.SerializeObject(request);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, request.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent 'Available_Msg = " + Available.ToString() + "'", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_RaiseHand_Msg

        public void SendvACD_RaiseHand_Msg(string AgentExtension, bool RaiseHand, string PhoneExt)
        {
            try
            {
                AgentStatusRequest obj = new AgentStatusRequest(
                    AgentExtension, RaiseHand, false, false, false, string.Empty, PhoneExt);

                csJsonObject request = new csJsonObject(JsonRequests.RAISEHAND_REQUEST.ToString(), obj);

                string Message = JsonConvert.SerializeObject(request);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, request.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent 'RaiseHand_Msg= " + RaiseHand.ToString() + "'", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_AutoAnswer_Msg
        public void SendvACD_AutoAnswer_Msg(string AgentExtension, bool AutoAnswer, string PhoneExtension)
        {
            try
            {
                AgentStatusRequest obj = new AgentStatusRequest(
                    AgentExtension, false, false, AutoAnswer, false, string.Empty, PhoneExtension);

                csJsonObject request = new csJsonObject(JsonRequests.AUTOANSWER_REQUEST.ToString(), obj);

                string Message = JsonConvert.SerializeObject(request);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, request.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent 'AutoAnswer_Msg= " + AutoAnswer.ToString() + "'", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_EndWrapUpTime
        public void SendvACD_EndWrapUpTime(string Extension)
        {
            try
            {
                // End and increment wrap-up send the same payload, the extension with false, and
                // differ only in the request type.
                csGeneralRequest request = new csGeneralRequest(Extension, false);
                csJsonObject obj = new csJsonObject(JsonRequests.ENDWRAPUPTIME_REQUEST.ToString(), request);
                string Message = JsonConvert.SerializeObject(obj);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent : END_WRAPUPTIME", LogType.INFORM);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_IncrementWrapUpTime
        public void SendvACD_IncrementWrapUpTime(string Extension)
        {
            try
            {
                csGeneralRequest request = new csGeneralRequest(Extension, false);
                csJsonObject obj = new csJsonObject(JsonRequests.SET_WRAPUPTIME.ToString(), request);
                string Message = JsonConvert.SerializeObject(obj);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent : SET_WRAPUPTIME", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_PauseResumeUpdate
        public void SendvACD_PauseResumeUpdate(csRODAction action)
        {
            try
            {
                // The pause/resume action is sent as given; this method only wraps it in the
                // envelope.
                csJsonObject obj = new csJsonObject(JsonRequests.vRECORD_ROD_ACTION.ToString(), action);
                string Message = JsonConvert.SerializeObject(obj);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent : vRECORD_ROD_ACTION", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_SET_OUTCOME
        public void SendvACD_SET_OUTCOME(string Extension, string Name, DateTime StartTime, DateTime EndTime, string CLI, string DDI, string PrimaryOutcome, string SecondryOutcome, string DBCallID)
        {
            try
            {
                // The request is built from the arguments, not from CurrentCall_SetOutcomeInfo;
                // callers must pass the CLI and DDI themselves. The full serialized message is
                // logged.
                csSetOutcomeRequest csrequest = new csSetOutcomeRequest(Extension, Name, StartTime, EndTime, CLI, DDI, PrimaryOutcome, SecondryOutcome, DBCallID);
                csJsonObject obj = new csJsonObject(JsonRequests.SET_OUTCOME_REQUEST.ToString(), csrequest);
                string Message = JsonConvert.SerializeObject(obj);

                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent : SET_OUTCOME . [msg [ " + Message + " ]]", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_Phone_csCallControlMsg
        public void SendvACD_csCallControlMsg(csCallControlMsg callControlMsg, JsonRequests request)
        {
            try
            {
                // The caller chooses the request type, so one method serves every call-control
                // command.
                csJsonObject obj = new csJsonObject(request.ToString(), callControlMsg);

                string Message = JsonConvert.SerializeObject(obj);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);
                Log4Net.WriteLog("vACD Server Account Message Sent : ( " + request.ToString() + " ). " +
                    "PhoneExtension: [ " + callControlMsg.PhoneExtension + " ]  " +
                    "AgentExtension: [ " + callControlMsg.AgentExtension + " ]  " +
                    "CSTACallID: [ " + callControlMsg.CSTACallID + " ] ", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region SendvACD_UpdateQueues_ActiveStatus
        public void SendvACD_UpdateQueues_ActiveStatus(csSetAgentQueueAvailability csSetAgentQueues)
        {

            try
            {
                csJsonObject obj = new csJsonObject(JsonRequests.SET_AGENT_QUEUES_AVAILABILITY.ToString(), csSetAgentQueues);
                string Message = JsonConvert.SerializeObject(obj);
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent ' SET_AGENT_QUEUES_AVAILABILITY. '", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        #endregion
        #region Mini_AgentsAndQAgents_StartListen_StopListen
        private void SendvACD_MiniList_Msg(bool isStart)
        {
            try
            {
                // One message type turns the all-agents feed on, the other turns it off.
                // Trigger_AgentsLists turns it on and the agents-list dialog turns it off when it
                // closes.
                string Type = JsonRequests.ALL_AGENTS_START_LISTEN.ToString();
                if (isStart == false)
                {
                    Type = JsonRequests.ALL_AGENTS_STOP_LISTEN.ToString();
                }
                csJsonObject obj = new csJsonObject(Type, string.Empty);
                string Message = JsonConvert.SerializeObject(obj);

                // Call ACD Server API: To get All Agents with Other Party and Queue Numbers
                ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                Log4Net.WriteLog("vACD Server Account Message Sent : [ " + Type + " ]", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #endregion

        #endregion

        #region Update_vACD_GUI

        #region Private GUI Delgarte's And Methods
        private delegate void Delegate_OnIncommingCall(csGroupCallNotify _Data, string _AgentState);
        public void OnIncommingCall(csGroupCallNotify Data, string AgentStatesTexts)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    // Invoke blocks the message thread until the call panel is updated, so
                    // isMsgProcessing stays set during the UI work and messages arriving meanwhile
                    // are dropped.
                    Delegate_OnIncommingCall dIncommingCall = new Delegate_OnIncommingCall(OnIncommingCall);
                    controller.formMain.Invoke(dIncommingCall, new object[] { Data, AgentStatesTexts });
                }
                else
                {
                    controller.formMain.uControl_ACD1.Set_All_CallStatus(AgentStatesTexts, Current_ACD_AgentStatus, Data);
                
                    if (controller.mainSettings.CRMTab_Licensed)
                    {
                        CRM_Connector.PassEventToCRM(Current_ACD_AgentStatus, Data);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        private delegate void Delegate_Update_vACD_GUI(JsonMessages.AgentStatus _CurrentStatus, string _AgentState, string PreviousState);
        public void Update_vACD_GUI(JsonMessages.AgentStatus CurrentStatus, string AgentState, string PreviouState)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_Update_vACD_GUI dUpdate_vACD_GUI = new Delegate_Update_vACD_GUI(Update_vACD_GUI);
                    controller.formMain.Invoke(dUpdate_vACD_GUI, new object[] { CurrentStatus, AgentState, PreviouState });
                }
                else
                {
                    #region Enable Disable Reason Controls
                    // "Logged out" clears the login flag and the wallboard licence flag; every
                    // other state marks the session logged in.
                    if (AgentState == "Logged out")
                    {
                        vACD_LoggedIn = false;
                        ACD_AgentWallboardLicensed_From_vACDServer = false;
                    }
                    else
                    {
                        vACD_LoggedIn = true;
                    }

                    // Raise-hand and queue buttons are disabled only for "Logged out".
                    if (AgentState == "Logged out")
                    {
                        controller.formMain.uControl_ACD1.Set_UControl_Button_RaiseHand(false, CurrentStatus.RaiseHand);
                        controller.formMain.uControl_ACD1.Set_UControl_Button_Queues(false);
                    }
                    else
                    {
                        controller.formMain.uControl_ACD1.Set_UControl_Button_RaiseHand(true, CurrentStatus.RaiseHand);
                        controller.formMain.uControl_ACD1.Set_UControl_Button_Queues(true);
                    }
                    #endregion

                    // Call states are left to the call notifications, which already set
                    // Current_State and the panel. Any other state updates the state text and
                    // redraws the panel with an empty call record.
                    if (AgentState != "Ringing In (ACD)" &&
                        AgentState != "Connected (ACD)" &&
                        AgentState != "Ringing Callback" &&
                        AgentState != "Connected Callback" &&
                        AgentState != "Ringing Scheduled" &&
                        AgentState != "Connected Scheduled" &&
                        AgentState != "Ringing Contact" &&
                        AgentState != "Connected Contact" &&
                        AgentState != "Ringing Abandoned" &&
                        AgentState != "Connected Abandoned")
                    {
                        Current_State = AgentState; // Update Current State but not for Incomming calls

                        controller.formMain.uControl_ACD1.Set_All_CallStatus(AgentState, CurrentStatus, new csGroupCallNotify());
                    }
                    else
                    {
                        // The one call case handled here is a return from "Unavailable" or one of
                        // the held states to a connected state. Example: previous "Held" and new
                        // "Connected Callback" sets the state text and redraws the panel as
                        // resumed from hold.
                        if (PreviouState == "Unavailable" ||
                            PreviouState == "Held" ||
                            PreviouState == "Held Callback" ||
                            PreviouState == "Held Outbound")
                        {
                            if (AgentState == "Connected (ACD)" ||
                                AgentState == "Connected Callback" ||
                                AgentState == "Connected Scheduled" ||
                                AgentState == "Connected Contact" ||
                                AgentState == "Connected Abandoned")
                            {
                                Current_State = AgentState;

                                controller.formMain.uControl_ACD1.Set_UnHoldACD_CallStatus(AgentState, CurrentStatus, new csGroupCallNotify());
                            }
                        }
                    }

                    // Presence follows every state change, whichever branch ran above.
                    SetPresence_Rainbow_Alcatel(AgentState);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        private delegate void Delegate_Update_vACD_vBoardStats(List<GroupItem> _GroupsWithStats);
        public void Update_vACD_vBoardStats(List<GroupItem> GroupsWithStats)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_Update_vACD_vBoardStats dUpdate_vACD_vBoardStats = new Delegate_Update_vACD_vBoardStats(Update_vACD_vBoardStats);
                    controller.formMain.Invoke(dUpdate_vACD_vBoardStats, new object[] { GroupsWithStats });
                }
                else
                {
                    // Passes the group statistics to the stats panel on the UI thread.
                    controller.formMain.uControl_ACD1.uControl_ACD_vBoard_Stats1.UpdateStatsWRTGroups(GroupsWithStats);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void ApplyWallboardSettings(bool isWallboardEnabled)
        {
            try
            {
                // License check and settings check
                if (ACD_AgentWallboardLicensed_From_vACDServer == false)
                {
                    // The effective setting is the request AND the server licence. Example: a
                    // request of true with no licence hides the wallboard and logs why. The panel
                    // also receives RainbowAgent_LoggedIn, and the tab settings are refreshed
                    // afterwards.
                    isWallboardEnabled = false;
                    Log4Net.WriteLog("ACD: Agent Wallboard is Disabled from ACD server. Agent Wallboard cannot be visible. IsAgentWallboardLicensed [ false ]", LogType.INFORM);
                }
                Set_UControl_vACD_vBoard_Stats(RainbowAgent_LoggedIn, isWallboardEnabled);
                controller.Set_TabSettings();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void Delegate_Set_UControl_vACD_vBoard_Stats(bool _isLoggedIn, bool _isEnabled);
        private void Set_UControl_vACD_vBoard_Stats(bool isLoggedIn, bool isWallboardEnabled)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_Set_UControl_vACD_vBoard_Stats _delegate = new Delegate_Set_UControl_vACD_vBoard_Stats(Set_UControl_vACD_vBoard_Stats);
                    controller.formMain.Invoke(_delegate, new object[] { isLoggedIn, isWallboardEnabled });
                }
                else
                {
                    controller.formMain.uControl_ACD1.uControl_ACD_vBoard_Stats1.vACD_vBorard_Stats_OnLogin(isLoggedIn, isWallboardEnabled);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void Delegate_Update_TabCRM_Contact(string _CallState, List<vContactInfo> _Contacts);
        public void Update_TabCRM_Contact(string CallState, List<vContactInfo> vContacts)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_Update_TabCRM_Contact dUpdate_vACD_CRM_Contact = new Delegate_Update_TabCRM_Contact(Update_TabCRM_Contact);
                    controller.formMain.Invoke(dUpdate_vACD_CRM_Contact, new object[] { CallState, vContacts });
                }
                else
                {
                    // The contact list goes to the call-status panel together with the current
                    // state text.
                    controller.formMain.uControl_ACD1.uControl_CallStatus1.CRM_Contact_Apply(CallState, Current_State, vContacts);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void Trigger_AgentsLists(string _QueueNumber)
        {
            try
            {
                // Only records the request and asks the server to start the all-agents feed; the
                // dialog opens when the first ALL_AGENTS_MINI arrives.
                AgentsLists_Triggerd = true;
                QueueNumber_Triggerd = _QueueNumber;

                SendvACD_MiniList_Msg(true);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void Delegate_OpenAgentsLists_DialogForm(object _QueueNumber);
        private void OpenAgentsLists_DialogForm(object QueueNumber)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_OpenAgentsLists_DialogForm _Delegate = new Delegate_OpenAgentsLists_DialogForm(OpenAgentsLists_DialogForm);
                    controller.formMain.Invoke(_Delegate, new object[] { QueueNumber });
                }
                else
                {
                    // Opens at most one dialog at a time. The opened flag is set before
                    // ShowDialog, so lists that arrive while the dialog is open go to
                    // Apply_CurrentQueuesLists instead of opening another one.
                    if (IsAgentsListsOpened == false)
                    {
                        IsAgentsListsOpened = true;
                        using (agentsLists_DialogForm = new AgentsLists_DialogForm())
                        {
                            FormMain.controller.formMain.ShowOpacityForm(agentsLists_DialogForm);
                            // The dialog follows the size and location of the main form's opacity
                            // overlay; the handler is removed after ShowDialog returns, so a
                            // closed dialog is not left subscribed.
                            FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += agentsLists_DialogForm.SetSizeAndLocation;

                            JsonMessages.AgentStatus _Current_ACD_AgentStatus = Get_AgentStatus();
                            agentsLists_DialogForm.Load_Queues(_Current_ACD_AgentStatus, AgentStateMini_Current, (string)QueueNumber);
                            agentsLists_DialogForm.ShowDialog();

                            FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= agentsLists_DialogForm.SetSizeAndLocation;
                            FormMain.controller.formMain.CloseOpacityForm();
                        }
                        // After the dialog closes the feed is turned off and the field is cleared,
                        // so the next trigger builds a fresh dialog.
                        SendvACD_MiniList_Msg(false);
                        agentsLists_DialogForm = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The overlay is closed on failure too, so an exception does not leave the main
                // form dimmed.
                FormMain.controller.formMain.CloseOpacityForm();
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            finally
            {
                // Clearing both flags in finally lets later triggers work after any outcome, and
                // stops lists arriving after close from reopening the dialog.
                AgentsLists_Triggerd = false;
                IsAgentsListsOpened = false;
            }
        }


        private delegate void Delegate_ApplyAgentsLists(List<csAgentStateMini> _Mini);
        private void ApplyAgentsLists(List<csAgentStateMini> agentStateMini)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_ApplyAgentsLists _Delegate = new Delegate_ApplyAgentsLists(ApplyAgentsLists);
                    controller.formMain.Invoke(_Delegate, new object[] { agentStateMini });
                }
                else
                {
                    if (AgentsLists_Triggerd)
                    {
                        // The dialog is opened from a new thread, so this call, and the message
                        // handler waiting on it, returns before the modal dialog starts;
                        // OpenAgentsLists_DialogForm then marshals itself back to the UI thread.
                        if (agentsLists_DialogForm == null && IsAgentsListsOpened == false)
                        {
                            Thread thread_AgentsLists = new Thread(OpenAgentsLists_DialogForm);
                            thread_AgentsLists.Start(QueueNumber_Triggerd);
                        }
                        else if (IsAgentsListsOpened)
                        {
                            agentsLists_DialogForm.Apply_CurrentQueuesLists(agentStateMini);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion

        #endregion

        #region Private Methods

        // Add Please Selevt Option
        private Collection<csPrimaryOutcomeData> Add_Select_TextObjectin_Outcomes(Collection<csPrimaryOutcomeData> PrimaryOutcomes)
        {
            // If anything throws, whatever has been built so far is returned; an exception before
            // the copy returns an empty collection.
            Collection<csPrimaryOutcomeData> PrimaryOutcomes_temp = new Collection<csPrimaryOutcomeData>();
            try
            {
                UControl_CallReasons.Set_PH_CallReason_MultiLingual();

                csPrimaryOutcomeData _primaryData_Select = new csPrimaryOutcomeData();
                // Placeholder entries with Id -2 and empty codes are the "please select" items;
                // their titles come from the multilingual texts that
                // Set_PH_CallReason_MultiLingual prepares.
                _primaryData_Select.Id = -2;
                _primaryData_Select.Code = string.Empty;
                _primaryData_Select.Title = UControl_CallReasons.PH_PrimaryCallReason;

                csSecondaryOutcomeData _secondaryOutcomeData_Select = new csSecondaryOutcomeData();
                _secondaryOutcomeData_Select.Id = -2;
                _secondaryOutcomeData_Select.Code = string.Empty;
                _secondaryOutcomeData_Select.Title = UControl_CallReasons.PH_SecondaryCallReason;

                PrimaryOutcomes_temp = new Collection<csPrimaryOutcomeData>(PrimaryOutcomes);

                // The primary placeholder is appended at the end, then every primary outcome,
                // including the placeholder itself, gets the secondary placeholder unless its list
                // already contains an equal entry.
                PrimaryOutcomes_temp.Add(_primaryData_Select);
                foreach (csPrimaryOutcomeData pData in PrimaryOutcomes_temp)
                {
                    if (!pData.SecondaryOutComes.Contains(_secondaryOutcomeData_Select))
                        pData.SecondaryOutComes.Add(_secondaryOutcomeData_Select);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return PrimaryOutcomes_temp;
        }

        public JsonMessages.AgentStatus Get_AgentStatus()
        {
            // Returns a copy made under a lock on the live status, or null when copying throws.
            JsonMessages.AgentStatus _temp = null;
            try
            {
                lock (Current_ACD_AgentStatus)
                {
                    _temp = vACDConstants.Get_AgentStatus_Copy(Current_ACD_AgentStatus);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return _temp;
        }
        #endregion

        #region Reset Resources_Methods
        public void CloseResources_vACD()
        {
            try
            {
                Log4Net.WriteLog("Closing all vACD Resources. ", LogType.INFORM);
                // The reconnect snapshot is taken before the status is reset; taken afterwards it
                // would save the blank logged-out status and lose the unavailability reason.
                SetSettingForAutoReconnect();
                // The reset keeps the agent and phone extensions and the auto-answer setting, and
                // clears everything else to logged-out defaults with current timestamps.
                Current_ACD_AgentStatus = new JsonMessages.AgentStatus(
                    Current_ACD_AgentStatus.AgentExtension.Trim(),
                                false,
                                false,
                                false,
                                vACDAutoAnswer,
                                string.Empty,
                                default(AgentStatuses),
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                new Collection<csAgentGroupInfo>(),
                                string.Empty,
                                -1,
                                false,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                string.Empty,
                                Current_ACD_AgentStatus.PhoneExtension.Trim(),
                                DateTime.Now,
                                DateTime.Now,
                                DateTime.Now,
                                DateTime.Now,
                                DateTime.Now,
                     AgentTypes.NonSACD,
                     false,
                     null,
                     CSTAAgentStates.CAState_Unknown,
                     string.Empty,
                     string.Empty,
                     0);

                Update_vACD_GUI(Current_ACD_AgentStatus, "Logged out", "Logged out");
                ApplyWallboardSettings(false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            finally
            {
                // The cursor is always reset, including after a failure, which clears the wait
                // cursor set by SendvACDLogoutMsg.
                ChangeCursor(false);
            }
        }

        public void SetSettingForAutoReconnect()
        {
            try
            {
                // Keeps only the first snapshot until a login consumes it, so repeated closes do
                // not overwrite the pre-failure state with a reset one. A logout from the button
                // drops any pending snapshot so nothing is restored.
                if (AgentStatus_ForAutoReconnect == null && isLogoutClickedFromButton == false)
                {
                    AgentStatus_ForAutoReconnect = vACDConstants.Get_AgentStatus_Copy(Current_ACD_AgentStatus);
                    Log4Net.WriteLog("Setting Setting For AutoReconnect. AgentState: " + AgentStatus_ForAutoReconnect.AgentState.ToString(), LogType.INFORM);
                }
                else if (isLogoutClickedFromButton == true)
                {
                    AgentStatus_ForAutoReconnect = null;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public bool isVersionOlderThan_3_1_46(string Ver)
        {
            bool _returnResult = false;

            try
            {
                Version recievedVersion = new Version(0, 0, 0, 0);
                Version LimitingVersion = new Version(3, 1, 46);

                if (!string.IsNullOrEmpty(Ver))
                {
                    Version.TryParse(Ver, out recievedVersion);
                }

                if (recievedVersion < LimitingVersion)
                {
                    _returnResult = true;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return _returnResult;
        }

        #endregion

        #region Rainbow Presence Utilities

        private void SetPresence_Rainbow_Alcatel(string _AgentState)
        {
            try
            {
                if (ACD_ChangeRainbowPresence == true)
                {
                    bool isAvailable = true;

                    // Only "Unavailable" maps to unavailable. The flag makes presence change only
                    // on transitions: entering "Unavailable" sets presence unavailable once,
                    // repeated unavailable states send nothing, and the first other state sets it
                    // available again.
                    if (_AgentState == "Unavailable")
                    {
                        isAvailable = false;
                    }

                    if (isAvailable == false && isUnAvailableSet == false)
                    {
                        ClientAccount_Rbw.SetPresence_Rainbow_Alcatel(false);
                        isUnAvailableSet = true;
                    }
                    else if (isAvailable == true && isUnAvailableSet == true)
                    {
                        ClientAccount_Rbw.SetPresence_Rainbow_Alcatel(true);
                        isUnAvailableSet = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void Set_NomadicStatus(string ExtInAction)
        {
            try
            {
                // Maps the device option onto the Rainbow nomadic setting; only "other" uses the
                // extension passed in.
                if (AgentDeviceOption == "office")
                {
                    ClientAccount_Rbw.ActivateNomadicStatusToOffice();
                }
                else if (AgentDeviceOption == "nomadic")
                {
                    ClientAccount_Rbw.ActivateNomadicStatusToComputer();
                }
                else if (AgentDeviceOption == "other")
                {
                    ClientAccount_Rbw.ActivateNomadicStatusToPhoneNumber(ExtInAction);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion

        #region General Utilities

        private void Set_ExtensionForTitle(string Extension)
        {
            try
            {
                // Blank or whitespace becomes empty before the main form title is rebuilt.
                if (string.IsNullOrWhiteSpace(Extension))
                {
                    Extension = string.Empty;
                }

                ExtensionForTitle_ACD = Extension;

                controller.SetFormMainTitle();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion

        #region Cursor WaitCursor

        private delegate void Delegate_ChangeCursor(bool _WaitCursor);
        public void ChangeCursor(bool WaitCursor)
        {
            try
            {
                if (controller.formMain.InvokeRequired)
                {
                    Delegate_ChangeCursor d = new Delegate_ChangeCursor(ChangeCursor);
                    controller.formMain.Invoke(d, new object[] { WaitCursor });
                }
                else
                {
                    if (WaitCursor == true)
                    {
                        // Only the ACD control's cursor changes; the rest of the form keeps its
                        // own cursor.
                        controller.formMain.uControl_ACD1.Cursor = Cursors.WaitCursor;
                    }
                    else
                    {
                        controller.formMain.uControl_ACD1.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion

        #region ACD_HRT_BEAT

        public void Start_vACD_HRT_BEAT()
        {
            try
            {
                // Stop then restart: the new ticks value differs from any earlier token, so an
                // older loop still sleeping exits when it wakes instead of running next to the new
                // one.
                Stop_vACD_HRT_BEAT();

                vACD_HRT_BEAT_ThreadID = DateTime.Now.Ticks;
                thread_vACD_HRT_BEAT = new Thread(vACD_Connection_Handler);
                thread_vACD_HRT_BEAT.Start(vACD_HRT_BEAT_ThreadID);
            }
            catch (Exception ex)
            {
                Log4Net.WriteException(ex);
            }
        }

        public void Stop_vACD_HRT_BEAT()
        {
            try
            {
                vACD_HRT_BEAT_ThreadID = 0;
            }
            catch (Exception)
            {
                Log4Net.WriteLog(" Exception Ignored", LogType.INFORM);
            }
        }

        public void vACD_Connection_Handler(object objThreadID)
        {
            try
            {
                // The token captured at start is compared with the live field on every pass and
                // once more after the sleeps.
                long ThreadID = (long)objThreadID;

                while (ThreadID == vACD_HRT_BEAT_ThreadID)
                {
                    try
                    {
                        // Passes run every 10 seconds. If 60 seconds or more passed since the last
                        // pass, the loop waits an extra 20 seconds before acting.
                        // ThreadRuntime_Last is refreshed in both branches, so the 60-second
                        // checks below compare against a time that is only moments old.
                        Thread.Sleep(10000);
                        double SecondsPassed_Runtime = DateTime.Now.Subtract(ThreadRuntime_Last).TotalSeconds;
                        if (SecondsPassed_Runtime >= 60)
                        {
                            Log4Net.WriteLog("ACD Timer: Timer did not executed since last [ " + SecondsPassed_Runtime + " ] Seconds. so sleep for 20s before further execution.", LogType.INFORM);
                            Thread.Sleep(20000);
                            ThreadRuntime_Last = DateTime.Now;
                        }
                        else
                        {
                            ThreadRuntime_Last = DateTime.Now;
                        }


                        if (ThreadID == vACD_HRT_BEAT_ThreadID)
                        {

                            if (DateTime.Now.Subtract(ThreadRuntime_Last).TotalSeconds < 60)
                            {
                                // ------------------------------------------------------------------------------------------
                                if (ACD_LogoutOn_RainbowPresence == true)
                                {
                                    // Monitor For Rainbow Running or not
                                    if (DateTime.Now.Subtract(LastRBCheckTime).TotalSeconds >= 10)
                                    {
                                        // The check runs at most once per 10 seconds. A missing
                                        // Rainbow desktop tears the session down and shows
                                        // MsgStr006.
                                        LastRBCheckTime = DateTime.Now;

                                        if (!ClientAccount_Rbw.IsRainbowRunningOnDesktop())
                                        {
                                            if (isloggingOut == false)
                                            {
                                                LogoutFromACD_Complete(true);
                                            }

                                            string Msg = ResourceStrings.GetStr_FromResources("MsgStr006");
                                            controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                // ------------------------------------------------------------------------------------------
                            }
                            if (DateTime.Now.Subtract(ThreadRuntime_Last).TotalSeconds < 60)
                            {
                                // Server silence is allowed 90 seconds while the Rainbow account
                                // is connected and 300 seconds otherwise. Example: connected, with
                                // the last message at 12:00:00, the check fires from 12:01:30 on.
                                int SecondsToCheck = 300;

                                if (ClientAccount_Rbw.Account.Rbw_connectionState == RainbowDockDesktopApp.RainbowAccountHandler.RainbowConnectionState.Connected)
                                {
                                    SecondsToCheck = 90;
                                }

                                if (DateTime.Now.Subtract(LastTime_HRT_BEAT_Received).TotalSeconds >= SecondsToCheck)
                                {
                                    // if application has current attempt on going then dont check the connection state wrt Heartbeat, because that may result in multiple attempts in parallel
                                    if (DateTime.Now.Subtract(time_RainbowReconnection).TotalSeconds >= 40)
                                    {
                                        // A reconnect starts only when 40 seconds or more have
                                        // passed since time_RainbowReconnection, so a running
                                        // attempt is not duplicated by this check.
                                        Log4Net.WriteLog("ACD Timer: Reconnection attempt: Heartbeat not received since 60 sec. Before Locker Object", LogType.INFORM);
                                        lock (locker)
                                        {
                                            Log4Net.WriteLog("ACD Timer: Reconnection attempt: Heartbeat not received since 60 sec. In the Locker Object", LogType.INFORM);
                                            if (isloggingOut == false)
                                            {
                                                // Tears the session down without switching tabs,
                                                // then after a five-second pause logs the client
                                                // account in again with the stored credentials,
                                                // which restarts the whole login chain.
                                                LogoutFromACD_Complete(false);
                                            }

                                            // else -- do nothing -- if its already in process of forcefully logged out
                                            Thread.Sleep(5000);

                                            Connect_ClientAccount_Rbw(Rainbow_ClientAccount_Username, Rainbow_ClientAccount_Password);
                                        }
                                    }
                                }
                            }

                            if (DateTime.Now.Subtract(ThreadRuntime_Last).TotalSeconds < 60)
                            {
                                // HRT_BEAT is sent only while RainbowAgent_LoggedIn is true, so no
                                // heartbeats go out during or after a teardown.
                                if (RainbowAgent_LoggedIn)
                                {
                                    // ------------------------------------------------------------------------------------------
                                    // Send HRT_BEAT to server

                                    csJsonObject obj = new csJsonObject(JsonRequests.HRT_BEAT.ToString(), string.Empty);
                                    string Message = JsonConvert.SerializeObject(obj);

                                    ClientAccount_Rbw.SendMsg_ToACDServer(Message, 1, obj.CreationTime);

                                    // ------------------------------------------------------------------------------------------
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4Net.WriteException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteException(ex);
            }
        }
        #endregion

        #region SendSettingsToACDServer_AfterAutoReconnect
        private void SendSettingsToACDServer_AfterAutoReconnect()
        {
            try
            {
                // Only a snapshot showing the agent as unavailable sends anything: its extension,
                // reason and phone extension go back to the server. The snapshot is cleared in
                // every case, so one restore happens per saved state.
                if (AgentStatus_ForAutoReconnect != null)
                {
                    if (AgentStatus_ForAutoReconnect.IsAvailable == false)
                    {
                        Log4Net.WriteLog("vACD sending AutoReconnecting_ACD settings.", LogType.INFORM);
                        SendvACD_Available_Msg(AgentStatus_ForAutoReconnect.AgentExtension, false, AgentStatus_ForAutoReconnect.UnAvailibilityReason, AgentStatus_ForAutoReconnect.PhoneExtension);
                    }
                }
                AgentStatus_ForAutoReconnect = null;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion
    }
}
