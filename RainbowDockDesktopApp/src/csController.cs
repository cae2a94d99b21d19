/*
 * Coordinates sign-in, tab licensing, navigation and on-screen messages for the main window.
 * Start_LicenseHandler opens a licence connection; its callbacks drive
 * RainbowServer_onLoginSuccessful, which stores the server response and opens an API session, then
 * MainLogin_Successful or MainLogin_Failed. The stored response's licence data decides which tab
 * controllers are initialised and whether a tab shows its content or a licence error panel. Every
 * UI change funnels through ShowTab_UserControl, which resets all menu items and panels before
 * highlighting one. Methods that touch controls re-invoke themselves on the form's thread, so
 * background callbacks can call them directly.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using JsonMessagesRainbow;
using LogApp;
using Newtonsoft.Json;

using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RainbowAccountHandler;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowDockDesktopApp.Tab_BLF;

using RainbowDockDesktopApp.Tab_CRM;
using RainbowDockDesktopApp.Tab_Settings;
namespace RainbowDockDesktopApp
{
    /// <summary>
    /// Central hub shared by the tab controllers, which receive it as a back-reference, and by the
    /// licence connection handler.
    /// </summary>
    public class csController
    {
        /// <summary>
        /// The window whose controls this class shows, hides and restyles; all UI thread checks go
        /// through it.
        /// </summary>
        public FormMain formMain;
        /// <summary>
        /// Shared state for the session: credentials, the server response, the selected app, the
        /// current tab and per-user settings.
        /// </summary>
        public MainSettings mainSettings;
        /// <summary>
        /// API session created once per sign-in in RainbowServer_onLoginSuccessful; it stays
        /// non-null until CloseAll_Rbw clears it, which blocks a second one.
        /// </summary>
        private Dock_RbwAPIController dock_RbwAPI;
        public AppSettingsController SettingsTab_Controller;
        public ACDTabController ACDTab_Controller;
        public BLFTabController BLFTab_Controller;
        public CRMTabController CRMTab_Controller;


        /// <summary>
        /// The delegates below let each UI method pass itself to Control.Invoke when called from a
        /// background thread; Invoke blocks the caller until the UI thread has run it.
        /// </summary>
        private delegate void DSet_TabSettings();
        private delegate void DSet_TabHomeAgentName(string _Name);
        private delegate void DShowTab_UserControl(Tabs _tab);
        private delegate void DApplyFormMainTitle(string _Extension);

        /// <summary>
        /// Static, so there is one licence connection across all instances; it is replaced on every
        /// Start_LicenseHandler and cleared by Stop_LicenseHandler.
        /// </summary>
        public static LicenseHandler_WebSocketClass LicenseHandler_WebSocket;

        //*,**************************... auto login ......******************************************
        public AutoLoginHandlerClass autoLoginHandlerClass_Obj;



        private delegate void DShowMsgBox(string _Msg, MessageBoxButtons _Buttons, MessageBoxIcon _Icon);
        private delegate void DShow_RbwLicenseFailesMsg();
        private delegate void DShow_MsgShowForm(string _MsgTitle, string _IconText, string _MsgText);
        private delegate void DShow_ErrorMsgShowForm(int _ErrorCode);

        /// <summary>
        /// The ACD, BLF and CRM controllers get this instance so they can call back into it. If any
        /// constructor throws, the error is logged and the fields after it stay null.
        /// </summary>
        public csController(FormMain form_Main)
        {
            try
            {
                formMain = form_Main;
                mainSettings = new MainSettings();
                SettingsTab_Controller = new AppSettingsController();
                ACDTab_Controller = new ACDTabController(this);
                BLFTab_Controller = new BLFTabController(this);
                CRMTab_Controller = new CRMTabController(this);


                LogApp.Log4Net.WriteLog("csController initialized", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }


        /// <summary>
        /// Replaces the per-user settings only when their content has changed, so the presence
        /// refresh on the BLF tab runs only on real changes.
        /// </summary>
        public void Set_AllUsersSettings_FromServer(Hashtable AllUsersSettings)
        {
            try
            {
                LogApp.Log4Net.WriteLog("AllUsersSettings Received FromServer", LogType.ERROR);

                // The lock is taken on the table instance held at entry, which is the one being
                // compared against.
                lock (mainSettings.AllUsersSettings)
                {
                    bool isDataChanged = true;
                    // Both tables are turned into JSON text and compared as strings, so two tables
                    // count as equal only when their serialised text matches exactly.
                    string jsonOld = JsonConvert.SerializeObject((Hashtable)mainSettings.AllUsersSettings.Clone());
                    string jsonNew = JsonConvert.SerializeObject(AllUsersSettings);
                    if (jsonOld == jsonNew)
                    {
                        isDataChanged = false;
                    }
                    if (isDataChanged)
                    {
                        // A clone is stored so that later changes to the caller's table do not
                        // alter the saved settings.
                        mainSettings.AllUsersSettings = (Hashtable)AllUsersSettings.Clone();
                        BLFTab_Controller.ReSet_UserPresence_FromServer_All();
                    }
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        // ,, (Settings Tab) send Forward Settings To Server ,,,
        public void Send_MsgToServer_User_Settings(string call_Forward)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Send_MsgToServer_User_Settings ", LogType.ERROR);

                Rbw_UserSetting obj = new Rbw_UserSetting();
                obj.CallForward_Status = call_Forward;
                obj.Username = mainSettings.Username_Main;

                // The request type is sent as the enum member's name, produced by ToString.
                LicenseHandler_WebSocket.Send_MsgToServer(JsonRequests.Request_Rbw_UserSettings.ToString(), obj);

                LogApp.Log4Net.WriteLog("Send_MsgToServer_User_Settings ", LogType.DEBUG);


            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //-------------------------------------------------------------------
        public void Start_LicenseHandler(string _username, string _password)
        {
            try
            {
                Stop_LicenseHandler();
                mainSettings.Username_Main = _username;
                mainSettings.Password_Main = _password;

                // A fresh auto-login handler is made on every start; MainLogin_Successful uses it
                // to decide whether to ask about an update.
                autoLoginHandlerClass_Obj = new AutoLoginHandlerClass();


                //Rainbow WebSocket Server License
                LicenseHandler_WebSocket = new LicenseHandler_WebSocketClass(this);
                LicenseHandler_WebSocket.StartRbw_WebSocketConnection();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }

        /// <summary>
        /// Closes the socket before stopping the heartbeat. When no handler exists yet the
        /// resulting exception is caught and logged, and the field is cleared in every case.
        /// </summary>
        private void Stop_LicenseHandler()
        {
            try
            {

                LicenseHandler_WebSocket.CloseWebSocketConnection_Rbw();
                LicenseHandler_WebSocket.Stop_Rbw_HRT_BEAT();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            LicenseHandler_WebSocket = null;
        }


        /// <summary>
        /// Stores the full server response, which onMainLogin_SetAndStartTabs and
        /// ShowTab_LicenseError later read for licence data.
        /// </summary>
        public void RainbowServer_onLoginSuccessful(Login_Response objResponse)
        {
            try
            {
                mainSettings.ServerSettingsResponce = objResponse;

                // App ID, secret and host name for the API session come from the server response,
                // not from local settings.
                RainbowAppInfo rbwAppInfo = objResponse.RainbowAppInfo_ResponceObj.appInfo_Dock;

                // Only the first successful response in a session opens an API session; later ones
                // just refresh the stored response.
                if (dock_RbwAPI == null)
                {
                    dock_RbwAPI = new Dock_RbwAPIController(mainSettings.Username_Main, mainSettings.Password_Main, rbwAppInfo.AppID, rbwAppInfo.AppSecret, rbwAppInfo.Hostname);
                    dock_RbwAPI.LoginRainbow();
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }


        //-------------------------------------------------------------------
        public void MainLogin_Successful()
        {
            try
            {
                // Tabs must be initialised before Home is shown, because their setup reads the
                // licence data stored earlier.
                onMainLogin_SetAndStartTabs();//BLF , ACD ,CRM
                Set_TabSettings();

                ShowTab_UserControl(Tabs.Home);
                formMain.uControl_LoginMain1.SetControlsForLogin(false);

                // The API session opened in RainbowServer_onLoginSuccessful is logged out here,
                // though the field keeps its object until CloseAll_Rbw.
                dock_RbwAPI.LogoutRainbow();


                // Saves the signed-in credentials through the settings controller, with the third
                // argument passed exactly as written.
                SettingsTab_Controller.SaveMainUser(mainSettings.Username_Main, mainSettings.Password_Main, "000");

                formMain.Enable_menuItem_Logout(true);



                //-------------------------------------------------------------------
                //start ACD if Update Request is FALSE
                if (!autoLoginHandlerClass_Obj.AskforUpdate(AutoLoginHandlerClass.RainbowDockFiles_ZIP_URL_Path, AutoLoginHandlerClass.RainbowDock_Version_File_Path, false))
                {
                    ACDTab_Controller.AutoLogin();
                }
                //-------------------------------------------------------------------

            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Tears everything down and returns to the login view; a null, empty or whitespace message
        /// skips the box, which is how Show_RbwLicenseFailesMsg reuses this path.
        /// </summary>
        public void MainLogin_Failed(string Msg)
        {
            try
            {
                CloseAll_Rbw();

                if (!string.IsNullOrWhiteSpace(Msg))
                {
                    ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }
        //-------------------------------------------------------------------

        private void onMainLogin_SetAndStartTabs()
        {
            try
            {
                LicenseResponse Lic_Response = mainSettings.ServerSettingsResponce.LicenseResponseObj;

                //BLF>>
                if (GenericMethod.isTab_HasLicense(Tabs.BLF, Lic_Response))
                {
                    BLFTab_Controller.SetInitials(mainSettings);
                }

                //ACD>>
                if (GenericMethod.isTab_HasLicense(Tabs.ACD, Lic_Response))
                {
                    ACDTab_Controller.SetInitials(mainSettings);
                }

                //CRM
                bool Has_CRM_License = GenericMethod.isTab_HasLicense(Tabs.CRM, Lic_Response);
                if (Has_CRM_License)
                {
                    // CRMTab_Licensed is only ever set to true here; a missing licence leaves its
                    // earlier value as it was.
                    mainSettings.CRMTab_Licensed = Has_CRM_License;
                    CRMTab_Controller.SetInitials();
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //-------------------------------------------------------------------
        public void ShowMsgBox(string Msg, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DShowMsgBox(ShowMsgBox), new object[] { Msg, Buttons, Icon });
                }
                else
                {
                    LogApp.Log4Net.WriteLog("Message Box Msg: [ " + Msg + " ]", LogType.DEBUG);

                    // The flag blocks a second box while one is open. A nested call arriving
                    // through the modal loop is dropped, not queued; for example, two error
                    // callbacks in a row show only the first text.
                    if (isMsgBoxClosed)
                    {
                        isMsgBoxClosed = false;
                        MessageBox.Show(formMain, Msg, "Rainbow Dock", Buttons, Icon);
                        isMsgBoxClosed = true;
                    }

                }

            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
                // Reset on failure so a thrown Show does not leave later message boxes blocked
                // forever.
                isMsgBoxClosed = true;
            }
        }

        /// <summary>
        /// True when no message box from ShowMsgBox is on screen; only ShowMsgBox reads or writes
        /// it.
        /// </summary>
        private bool isMsgBoxClosed = true;

        //-------------------------------------------------------------------

        public void ShowTab_UserControl(Tabs tab)
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DShowTab_UserControl(ShowTab_UserControl), new object[] { tab });
                }
                else
                {
                    LogApp.Log4Net.WriteLog("Showing Tab: " + tab, LogType.DEBUG);

                    // The menu strip is visible on every tab except the login screen, which hides
                    // it again below.
                    if (tab != Tabs.DockLogin)
                    {
                        formMain.tLP_Menu.Show();
                    }

                    // Runs before SetDefultSettings, which reads mainSettings.SelectedApp to pick
                    // the menu icon and caption.
                    Set_SelectedApp(tab);


                    // All panels are hidden and all menu items reset to the unselected style, so
                    // the blocks below only have to switch one item on.
                    SetDefultSettings();

                    // The shared app menu item gets the selected grey style for any of the three
                    // app tabs, overriding the blue just set by the reset.
                    if (tab == Tabs.ACD || tab == Tabs.BLF || tab == Tabs.CRM)
                    {
                        formMain.uControl_Menu1.lbl_Menu_Img_Back.Image = Properties.Resources.PlainManu_GreyWithBorder;
                        formMain.uControl_Menu1.lbl_Menu_Text.BackColor = Color.FromArgb(240, 240, 240); // 240, 240, 240
                        formMain.uControl_Menu1.lbl_Menu_Text.ForeColor = Color.FromArgb(0, 133, 202);
                        formMain.uControl_Menu1.PBox_Menu_Img.BackColor = Color.FromArgb(240, 240, 240);
                    }

                    if (tab == Tabs.DockLogin)
                    {
                        mainSettings.CurrentTab = tab;
                        formMain.tLP_Menu.Hide();

                        // The login panel is moved to a fixed spot each time it is shown.
                        formMain.uControl_LoginMain1.Location = new Point(15, 20);

                        formMain.uControl_LoginMain1.Show();

                    }

                    if (tab == Tabs.Home)
                    {
                        mainSettings.CurrentTab = tab;

                        formMain.lbl_HomeMenuImg.Image = Properties.Resources.HomeManu_GreyWithBorder;
                        formMain.lbl_HomeMenu.BackColor = Color.FromArgb(240, 240, 240); // 240, 240, 240

                        formMain.lbl_HomeMenu.ForeColor = Color.FromArgb(0, 133, 202);

                        formMain.uControl_Home1.Show();
                    }

                    if (tab == Tabs.Settings)
                    {
                        mainSettings.CurrentTab = tab;
                        formMain.lbl_Settings_MenuImg.Image = Properties.Resources.SettingManu_GreyWithBorder;
                        formMain.lbl_Settings_Menu.BackColor = Color.FromArgb(240, 240, 240); // 240, 240, 240
                        formMain.lbl_Settings_Menu.ForeColor = Color.FromArgb(0, 133, 202);
                        formMain.uControl_Settings1.Show();
                    }


                    if (tab == Tabs.ACD)
                    {
                        formMain.uControl_Menu1.PBox_Menu_Img.BackgroundImage = Properties.Resources.topmenu_ACD_blue;
                        mainSettings.CurrentTab = tab;
                        // True means the licence error panel is now showing, so the tab content
                        // stays hidden.
                        bool is_Show_Tabs = ShowTab_LicenseError(tab);
                        if (!is_Show_Tabs) // if we can SHOW Tabs , not LicenseError
                        {
                            // An agent that is not signed in sees the ACD login panel instead, and
                            // CurrentTab is recorded as ACDLogin rather than ACD.
                            if (ACDTab_Controller.RainbowAgent_LoggedIn)
                            {
                                formMain.uControl_ACD1.Show();
                            }
                            else
                            {
                                mainSettings.CurrentTab = Tabs.ACDLogin;
                                formMain.uControl_ACD_Login1.Show();
                            }
                        }
                    }

                    if (tab == Tabs.BLF)
                    {
                        formMain.uControl_Menu1.PBox_Menu_Img.BackgroundImage = Properties.Resources.topmenu_BLF_blue;
                        mainSettings.CurrentTab = tab;
                        bool is_Show_Tabs = ShowTab_LicenseError(tab);
                        if (!is_Show_Tabs)// if we can SHOW Tabs , not LicenseError
                        {
                            formMain.uControl_BLF1.Show();
                        }
                    }

                    if (tab == Tabs.CRM)
                    {
                        formMain.uControl_Menu1.PBox_Menu_Img.BackgroundImage = Properties.Resources.topmenu_CRM_blue;
                        mainSettings.CurrentTab = tab;
                        bool is_Show_Tabs = ShowTab_LicenseError(tab);
                        if (!is_Show_Tabs)// if we can SHOW Tabs , not LicenseError
                        {
                            // Passing the licence check marks CRM licensed and re-runs its setup
                            // every time the tab is opened.
                            mainSettings.CRMTab_Licensed = true;
                            CRMTab_Controller.SetInitials();
                            formMain.uControl_CRM1.Show();
                        }
                    }

               



                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Puts every menu item into the unselected blue and white style, sets the app menu caption
        /// and icon from SelectedApp, hides every panel and refreshes the window title.
        /// </summary>
        private void SetDefultSettings()
        {
            try
            {
                formMain.lbl_HomeMenuImg.Image = Properties.Resources.HomeManu_BlueWithBorder;
                formMain.lbl_Settings_MenuImg.Image = Properties.Resources.SettingManu_BlueWithBorder;
                formMain.uControl_Menu1.lbl_Menu_Img_Back.Image = Properties.Resources.PlainManu_BlueWithBorder;
                formMain.uControl_Menu1.PBox_Menu_Img.BackColor = Color.FromArgb(0, 133, 202);
                //---------------------
                if (mainSettings.SelectedApp == "ACD")
                {
                    formMain.uControl_Menu1.PBox_Menu_Img.BackgroundImage = Properties.Resources.topmenu_ACD_white;
                    string MenuText_ACD = ResourceStrings.GetStr_FromResources("TabName_ACD");
                    formMain.uControl_Menu1.lbl_Menu_Text.Text = MenuText_ACD;
                }
                else if (mainSettings.SelectedApp == "BLF")
                {
                    formMain.uControl_Menu1.PBox_Menu_Img.BackgroundImage = Properties.Resources.topmenu_BLF_white;
                    string MenuText_BLF = ResourceStrings.GetStr_FromResources("TabName_BLF");
                    formMain.uControl_Menu1.lbl_Menu_Text.Text = MenuText_BLF;
                }
                else if (mainSettings.SelectedApp == "CRM")
                {
                    formMain.uControl_Menu1.PBox_Menu_Img.BackgroundImage = Properties.Resources.topmenu_CRM_white;
                    string MenuText_CRM = ResourceStrings.GetStr_FromResources("TabName_CRM");
                    formMain.uControl_Menu1.lbl_Menu_Text.Text = MenuText_CRM;
                }
                //---------------------
                formMain.lbl_HomeMenu.BackColor = Color.FromArgb(0, 133, 202);
                formMain.lbl_HomeMenu.ForeColor = Color.White;

                formMain.lbl_Settings_Menu.BackColor = Color.FromArgb(0, 133, 202);
                formMain.lbl_Settings_Menu.ForeColor = Color.White;

                formMain.uControl_Menu1.lbl_Menu_Text.BackColor = Color.FromArgb(0, 133, 202);
                formMain.uControl_Menu1.lbl_Menu_Text.ForeColor = Color.White;

                formMain.uControl_LicenseError1.Hide();
                formMain.uControl_LoginMain1.Hide();
                formMain.uControl_Home1.Hide();
                formMain.uControl_Settings1.Hide();
                formMain.uControl_ACD_Login1.Hide();
                formMain.uControl_ACD1.Hide();
                formMain.uControl_BLF1.Hide();
                formMain.uControl_CRM1.Hide();
                //------------
                SetFormMainTitle();
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Saves the selected app only when it differs from the stored one; Home, Settings and
        /// login tabs never change it.
        /// </summary>
        private void Set_SelectedApp(Tabs tab)
        {
            try
            {
                if (tab == Tabs.ACD)
                {
                    if (mainSettings.SelectedApp != "ACD")
                    {
                        FormMain.controller.SettingsTab_Controller.Save_SelectedApp_Config("ACD");
                    }
                }
                else if (tab == Tabs.BLF)
                {
                    if (mainSettings.SelectedApp != "BLF")
                    {
                        FormMain.controller.SettingsTab_Controller.Save_SelectedApp_Config("BLF");
                    }
                }
                else if (tab == Tabs.CRM)
                {
                    if (mainSettings.SelectedApp != "CRM")
                    {
                        FormMain.controller.SettingsTab_Controller.Save_SelectedApp_Config("CRM");
                    }
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Returns true and shows the error panel when the tab is not activated or not available in
        /// the stored licence response.
        /// </summary>
        private bool ShowTab_LicenseError(Tabs tab)
        {
            bool Has_LicenseError = false;
            try
            {
                // Both start as true, so a tab with no check here, such as BLF, never shows a
                // licence error.
                bool activatedTab = true;
                bool tabIsAvailable = true;

                LicenseResponse licResponse = mainSettings.ServerSettingsResponce.LicenseResponseObj;
                if (tab == Tabs.ACD)
                {
                    activatedTab = licResponse.ACDActivated;
                    tabIsAvailable = licResponse.IsACDAvailable;
                }
                else if (tab == Tabs.BLF)
                {

                }
                else if (tab == Tabs.CRM)
                {
                    activatedTab = licResponse.CRMActivated;
                    tabIsAvailable = licResponse.IsCRMAvailable;
                }

                //---
                if (!activatedTab)
                {
                    formMain.uControl_LicenseError1.Set_LicenseError(LicenseErrorType.Type001);
                    formMain.uControl_LicenseError1.Show();
                    Has_LicenseError = true;
                }
                else if (!tabIsAvailable)
                {
                    formMain.uControl_LicenseError1.Set_LicenseError(LicenseErrorType.Type002);
                    formMain.uControl_LicenseError1.Show();
                    Has_LicenseError = true;
                }
                //---

            }
            catch (Exception ee)
            {
                // If reading the licence response throws, the error is logged and false is
                // returned, so the caller goes on to show the tab content.
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }

            return Has_LicenseError;
        }

        /// <summary>
        /// Puts the selected app's extension in the window title; for CRM, or with no app selected,
        /// the title is left as it is.
        /// </summary>
        public void SetFormMainTitle()
        {
            try
            {
                if (mainSettings.SelectedApp == "ACD")
                {
                    ApplyFormMainTitle(ACDTab_Controller.ExtensionForTitle_ACD);
                }
                else if (mainSettings.SelectedApp == "BLF")
                {
                    ApplyFormMainTitle(BLFTab_Controller.ExtensionForTitle_BLF);
                }
            }catch(Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(),LogType.ERROR);
            }
        }

        /// <summary>
        /// An empty extension gives the bare title; otherwise the extension follows a dash, so 2001
        /// gives the title plus " - 2001".
        /// </summary>
        private void ApplyFormMainTitle(string Extension)
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DApplyFormMainTitle(ApplyFormMainTitle), new object[] { Extension });
                }
                else
                {
                    if (Extension == string.Empty)
                    {
                        formMain.Text = "Rainbow Dock";
                    }
                    else
                    {
                        formMain.Text = "Rainbow Dock - " + Extension;
                    }
                }
            }catch(Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(),LogType.ERROR);
            }
        }

        //-------------------------------------------------------------------
        public void CloseAll_Rbw()
        {
            try
            {
                LogApp.Log4Net.WriteLog("Stoping All. ", LogType.DEBUG);
                // Open dialogs are cleared first so nothing modal stays up over the login screen.
                FormMain.controller.formMain.ClearOpenedForm();

                Stop_LicenseHandler();
                ACDTab_Controller.CloseAll_ACDTab();
                BLFTab_Controller.CloseAll_BLFTab();
                formMain.uControl_LoginMain1.SetControlsForLogin(false);


                // Showing the login tab hides every other panel and the menu strip through the
                // reset in ShowTab_UserControl.
                ShowTab_UserControl(Tabs.DockLogin);
                formMain.Enable_menuItem_Logout(false);




                if (mainSettings != null)
                {
                    // The old table is emptied before being replaced, so any other holder of that
                    // reference also sees no users.
                    mainSettings.AllUsersSettings.Clear();
                    mainSettings.AllUsersSettings = new Hashtable();
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
            // A separate try block, so the API session is still logged out and dropped even if the
            // teardown above failed.
            try
            {
                if (dock_RbwAPI != null)
                {
                    dock_RbwAPI.LogoutRainbow();
                }
                dock_RbwAPI = null;
            }
            catch (Exception)
            {
            }
        }

        //,,,
        public void Set_TabHomeAgentName(string Name)
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DSet_TabHomeAgentName(Set_TabHomeAgentName), new object[] { Name });
                }
                else
                {
                    formMain.uControl_Home1.LoggenInUser = Name;//Rainbow Name
                    formMain.uControl_Home1.SetWelome_Name(Name);
                }

            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }
        //,,,
        public void Set_TabSettings()
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DSet_TabSettings(Set_TabSettings));
                }
                else
                {
                    formMain.uControl_Settings1.Enable_Settings_Agent();
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }
        //-------------------------------------------------------------------
        public void Show_RbwLicenseFailesMsg()
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DShow_RbwLicenseFailesMsg(Show_RbwLicenseFailesMsg));
                }
                else
                {
                    //1- logout the login
                    //2- show MSG
                    //---
                    MainLogin_Failed(string.Empty);
                    //---
                    string MsgTitle = ResourceStrings.GetStr_FromResources("MsgStr021_Title");
                    string MsgText = ResourceStrings.GetStr_FromResources("MsgStr021");
                    string IconText = mainSettings.LicTypeRbw.ToString();
                    Show_MsgShowForm(MsgTitle, IconText, MsgText);

                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        //-------------------------------------------------------------------
        public void Show_MsgShowForm(string MsgTitle, string IconText, string MsgText)
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DShow_MsgShowForm(Show_MsgShowForm), new object[] { MsgTitle, IconText, MsgText });
                }
                else
                {
                    using (MsgShowForm frmMsgShowForm = new MsgShowForm(MsgTitle, IconText, MsgText))
                    {
                        FormMain.controller.formMain.ShowOpacityForm(frmMsgShowForm);
                        // While the dialog is open it follows the overlay's size and location
                        // changes; the handler is removed before disposal so the form keeps no
                        // reference to it.
                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += frmMsgShowForm.SetSizeAndLocation;

                        frmMsgShowForm.ShowDialog();

                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= frmMsgShowForm.SetSizeAndLocation;
                        // The overlay is closed only after ShowDialog returns, and the using block
                        // then disposes the dialog.
                        FormMain.controller.formMain.CloseOpacityForm();
                    }
                }

            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Same overlay pattern as Show_MsgShowForm, but the dialog shows the given error code.
        /// </summary>
        public void Show_ErrorMsgShowForm(int ErrorCode)
        {
            try
            {
                if (formMain.InvokeRequired)
                {
                    formMain.Invoke(new DShow_ErrorMsgShowForm(Show_ErrorMsgShowForm), new object[] { ErrorCode });
                }
                else
                {

                    using (MsgError_DialogForm frmMsgShowForm = new MsgError_DialogForm())
                    {
                        FormMain.controller.formMain.ShowOpacityForm(frmMsgShowForm);
                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed += frmMsgShowForm.SetSizeAndLocation;

                        // This dialog is also passed to SetOpenedForm; CloseAll_Rbw calls
                        // ClearOpenedForm at the start of teardown.
                        FormMain.controller.formMain.SetOpenedForm(frmMsgShowForm);

                        // Data is set before ShowDialog, because ShowDialog blocks until the
                        // dialog closes.
                        frmMsgShowForm.SetData(ErrorCode);

                        frmMsgShowForm.ShowDialog();

                        FormMain.controller.formMain.FormOpacity_SizeLocation_Changed -= frmMsgShowForm.SetSizeAndLocation;
                        FormMain.controller.formMain.CloseOpacityForm();
                    }
                }
            }
            catch (Exception ee)
            {
                LogApp.Log4Net.WriteLog(ee.ToString(), LogType.ERROR);
            }
        }


    }

}
