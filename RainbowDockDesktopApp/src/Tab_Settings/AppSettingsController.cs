/*
 * Stores the application's settings in two ways. The CRM tab settings go to an indented JSON file
 * whose path comes from Additional_Configs. Every other setting is a named string entry written
 * through ConfigSaveClass.SaveSetting, usually copied onto the live objects held by
 * FormMain.controller as well. Each public method catches and logs its own exceptions, so callers
 * never see a failure, and booleans are written with ToString, giving "True" or "False".
 * Load_CRMTab_Settings calls Save_CRMTab_Settings to seed a missing file; the other methods are
 * independent and need no call order.
 */
using System;

namespace RainbowDockDesktopApp.Tab_Settings
{
    public class AppSettingsController
    {
        public AppSettingsController()
        {

        }

        #region New CRM Tab

        /// <summary>
        /// Starts from a new CRMTab_Settings, so a missing file, a blank file or any exception
        /// still yields a usable default object. Only the missing and blank cases write that
        /// default back to disk. If the JSON fails to parse, the exception is logged, the file is
        /// left unchanged and the defaults are returned.
        /// </summary>
        public RainbowDockDesktopApp.Tab_CRM.CRMTab_Settings Load_CRMTab_Settings()
        {
            RainbowDockDesktopApp.Tab_CRM.CRMTab_Settings _CRMTab_Settings = new RainbowDockDesktopApp.Tab_CRM.CRMTab_Settings();
            try
            {
                string jsonFilePath = RainbowDockDesktopApp.Tab_Settings.Additional_Configs.getPath_TabCRM_Settings_Config();
                bool SaveDefault = false;
                if (!System.IO.File.Exists(jsonFilePath))
                {
                    LogApp.Log4Net.WriteLog("Tab CRM: TabCRM_Settings.json File Not Found [" + jsonFilePath + "]", LogApp.LogType.debug);
                    SaveDefault = true;
                }
                else
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(jsonFilePath))
                    {
                        var jsondata = reader.ReadToEnd();
                        LogApp.Log4Net.WriteLog("Tab CRM: Loaded [ TabCRM_Settings.json ] File Json Data [" + jsondata + "]", LogApp.LogType.debug);
                        // A file that exists but holds only whitespace is treated like a missing
                        // one and gets the defaults written over it.
                        if (System.String.IsNullOrWhiteSpace(jsondata))
                        {
                            SaveDefault = true;
                        }
                        else
                        {
                            _CRMTab_Settings = Newtonsoft.Json.JsonConvert.DeserializeObject<RainbowDockDesktopApp.Tab_CRM.CRMTab_Settings>(jsondata);
                        }
                    }
                }

                // The save runs after the reader's using block has closed, so the file is no
                // longer held open for reading when it is rewritten.
                if (SaveDefault)
                {
                    LogApp.Log4Net.WriteLog("Tab CRM: Saving Default [ TabCRM_Settings.json ].", LogApp.LogType.debug);
                    // The bool result is ignored here; a failed save is already logged inside
                    // Save_CRMTab_Settings, and the defaults are still returned to the caller.
                    Save_CRMTab_Settings(_CRMTab_Settings);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }

            return _CRMTab_Settings;
        }

        /// <summary>
        /// Serializes the whole object and replaces the file's contents. Returns true once the
        /// write has finished, and false after logging any exception, such as a missing folder or a
        /// serialization error.
        /// </summary>
        public bool Save_CRMTab_Settings(RainbowDockDesktopApp.Tab_CRM.CRMTab_Settings crmSettings)
        {
            try
            {
                string jsonFilePath = RainbowDockDesktopApp.Tab_Settings.Additional_Configs.getPath_TabCRM_Settings_Config();
                string ConfigPath_andFileName = jsonFilePath;

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(crmSettings, Newtonsoft.Json.Formatting.Indented);

                if (!System.IO.File.Exists(ConfigPath_andFileName))
                {
                    System.IO.File.Create(ConfigPath_andFileName).Dispose();
                }

                // A StreamWriter opened on a path truncates the file, so the new JSON fully
                // replaces the old text rather than being appended to it.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(ConfigPath_andFileName))
                {
                    sw.Write(json);
                }

                LogApp.Log4Net.WriteLog("Tab CRM: Saved [ TabCRM_Settings.json ]. File Path [ " + jsonFilePath + " ]. File Json Data [ " + json + " ].", LogApp.LogType.debug);
                return true;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
                return false;
            }
        }

        #endregion

        #region Application & Device Settings

        /// <summary>
        /// Updates the in-memory main credentials first, then persists the user ID and username as
        /// given and the password only after EncryptNewOrder; mainSettings keeps the unencrypted
        /// password. A null uID throws at ToString after the in-memory values have changed and
        /// before anything is saved, and the exception is logged.
        /// </summary>
        public void SaveMainUser(string uName, string pwd, string uID)
        {
            try
            {
                FormMain.controller.mainSettings.Username_Main = uName;
                FormMain.controller.mainSettings.Password_Main = pwd;

                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("UserID_Main", uID.ToString());
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("Username_Main", uName);

                RainbowDockDesktopApp.RandomClasses.LicCryptography _LicCryptography = new RainbowDockDesktopApp.RandomClasses.LicCryptography();
                string fStr = _LicCryptography.EncryptNewOrder(pwd);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("Password_Main", fStr);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        /// <summary>
        /// Only persists the three values and updates no in-memory object.
        /// </summary>
        public void Save_SettingsTab_General_Config(string Lang, string DockToApp, bool UpdateAuto)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab General Settings: Selected_Language [ " + Lang + " ]  DockToApp [ " + DockToApp + " ] ", LogApp.LogType.debug);

                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("Selected_Language", Lang);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("DockApplication", DockToApp);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("UpdateAutomatically", UpdateAuto.ToString());
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        #region Tab Contact Center/ACD

        /// <summary>
        /// A null account throws at ToString before anything is saved or assigned to the
        /// controller; the exception is logged.
        /// </summary>
        public void Save_SettingsTab_ACD_Config(string _ACDServerAccount)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab Agent Settings: ACDServerAccount [ " + _ACDServerAccount + " ] ", LogApp.LogType.normal);

                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_Rainbow_ServerAccount", _ACDServerAccount.ToString());
                FormMain.controller.ACDTab_Controller.ACD_Rainbow_ServerAccount = _ACDServerAccount;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        /// <summary>
        /// Unlike the other ACD setters, this one also calls ApplyWallboardSettings with the new
        /// value after saving and assigning it, rather than only storing the flag.
        /// </summary>
        public void Save_SettingsTab_ACD_Config_WallboardSettings(bool _EnableWallboard)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab Agent Settings: EnableWallboard [ " + _EnableWallboard.ToString() + " ] ", LogApp.LogType.debug);

                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_EnableAgentWallboard", _EnableWallboard.ToString());
                FormMain.controller.ACDTab_Controller.ACD_EnableAgentWallboard = _EnableWallboard;
                FormMain.controller.ACDTab_Controller.ApplyWallboardSettings(_EnableWallboard);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        public void Save_SettingsTab_ACD_Config_RecordingSettings(bool _EnableRecording)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab Agent Settings: EnableCallRecording [ " + _EnableRecording.ToString() + " ] ", LogApp.LogType.debug);

                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_EnableAgentCallRecording", _EnableRecording.ToString());
                // The saved key and the controller field differ in name:
                // "ACD_EnableAgentCallRecording" maps to ACD_EnableAgentvRecord_Dock.
                FormMain.controller.ACDTab_Controller.ACD_EnableAgentvRecord_Dock = _EnableRecording;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        public void Save_SettingsTab_ACD_Config_SynchronizeAvailability(bool _ChangeRainbowPresence)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab Agent Settings: ChangeRainbowPresence [ " + _ChangeRainbowPresence.ToString() + " ] ", LogApp.LogType.debug);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_ChangeRainbowPresence", _ChangeRainbowPresence.ToString());
                FormMain.controller.ACDTab_Controller.ACD_ChangeRainbowPresence = _ChangeRainbowPresence;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        public void Save_SettingsTab_ACD_Config_AutoLogin(bool _AutoLogin)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab Agent Settings: ACD_AutoLogin [ " + _AutoLogin.ToString() + " ] ", LogApp.LogType.debug);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_AutoLogin", _AutoLogin.ToString());
                FormMain.controller.ACDTab_Controller.ACD_AutoLogin = _AutoLogin;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        /// <summary>
        /// The in-memory value is set before saving, so it stays changed even when SaveSetting
        /// throws.
        /// </summary>
        public void Save_SelectedApp_Config(string _SelectedApp)
        {
            try
            {
                FormMain.controller.mainSettings.SelectedApp = _SelectedApp;
                LogApp.Log4Net.WriteLog("Saving SelectedApp [ " + _SelectedApp + " ] ", LogApp.LogType.normal);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("SelectedApp", _SelectedApp);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        /// <summary>
        /// The controller keeps the plain agent password while the stored copy is encrypted, and
        /// the log line leaves the password out. Each SaveSetting call is separate, so an exception
        /// part-way through leaves earlier keys saved and later ones unsaved.
        /// </summary>
        public void Save_ACD_LoginSettings_Config(string UNameForAutoCheck, string AgentID, string Password, string AgentDeviceOption, string ExtInAction)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Saving SettingsTab ACD Settings: AgentID [ " + AgentID + " ]  AgentDeviceOption [ " + AgentDeviceOption + " ]  ExtInAction [ " + ExtInAction + " ] ", LogApp.LogType.normal);

                FormMain.controller.ACDTab_Controller.ACD_AgentUser_ForAutoConnectionCheck = UNameForAutoCheck;
                FormMain.controller.ACDTab_Controller.ACD_AgentID = AgentID;
                FormMain.controller.ACDTab_Controller.ACD_Password = Password;

                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_AgentUser_ForAutoConnectionCheck", UNameForAutoCheck);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_AgentID", AgentID);
                // Saved encrypted, as the main password is; Load_AppConfig decrypts it.
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_Password", new RainbowDockDesktopApp.RandomClasses.LicCryptography().EncryptNewOrder(Password));
                // The comparison is exact and case-sensitive. For example, "other" keeps an
                // extension of "4021", while "Other" or any other value stores an empty string for
                // ACD_PhysicalExtension.
                if (AgentDeviceOption != "other")
                {
                    ExtInAction = "";
                }
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("AgentDeviceOption", AgentDeviceOption);
                RainbowDockDesktopApp.DockClasses.ConfigSaveClass.SaveSetting("ACD_PhysicalExtension", ExtInAction);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        #endregion

        #endregion
    }
}
