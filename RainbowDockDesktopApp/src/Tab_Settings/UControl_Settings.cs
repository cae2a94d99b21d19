/*
 * Fills the settings page from the shared state on FormMain.controller and writes each change back
 * through its SettingsTab_Controller. Load_Settings_Fields fills the general group first
 * (captions, the auto-update flag, the language list and the version label) and then the agent
 * group. Enable_Settings_Agent is a separate call that only enables or disables the wallboard and
 * recording checkboxes from server-side flags. The general choices are saved together only when
 * the save label is clicked, but each agent checkbox saves itself on every CheckedChanged. Update
 * checks run on a worker thread guarded by isChecking, and every method logs its own exceptions
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LogApp;
using JsonMessagesRainbow;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;

namespace RainbowDockDesktopApp.Tab_Settings
{
    public partial class UControl_Settings : UserControl
    {
        /// <summary>
        /// True while AskForUpdate is running, so further clicks on the check-updates label start
        /// no new check. It is reset to false both after a normal return and in the catch.
        /// </summary>
        private bool isChecking;
        private readonly object isCheckingLock = new object();
        /// <summary>
        /// Holds the language list built by Get_Languages. The combo box is bound to that ArrayList
        /// itself, taken from this BindingSource's DataSource, not to the BindingSource.
        /// </summary>
        BindingSource BindingSourceLang = new BindingSource();

        public UControl_Settings()
        {
            // Designer errors are logged instead of thrown, so the control is still created,
            // though any child control not yet assigned stays null.
            try { InitializeComponent(); }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Load Settings Fields
        /// </summary>
        public void Load_Settings_Fields()
        {
            // General is loaded before Agent. Each loader also catches its own errors, so the
            // agent group still loads when the general group fails partway.
            try
            {
                // General
                Load_Settings_General();

                // Agent
                Load_Settings_Agent();
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Save General Config
        /// </summary>
        public void lbl_Save_General_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is the Language_Info object from the bound list. With no selection
                // the cast gives null, LanguageID then throws, and the catch logs it before
                // anything is saved or shown.
                Language_Info selectedLanguage = (Language_Info)comboBox_Language.SelectedItem;

                // The Teams checkbox picks one of two values: checked gives "MSTeams", unchecked
                // "Rainbow".
                string selectedCrm = "Rainbow";
                if (checkBox_DockMicrosoftTeams.Checked)
                    selectedCrm = "MSTeams";

                bool updateAtStartup = checkBox_UpdateAutomatically.Checked;

                // All three general values go in one call, and the confirmation message below
                // appears only if this call returns without throwing.
                FormMain.controller.SettingsTab_Controller.Save_SettingsTab_General_Config(selectedLanguage.LanguageID, selectedCrm, updateAtStartup);

                string Msg = ResourceStrings.GetStr_FromResources("MsgStr010");
                FormMain.controller.ShowMsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Load Settings - General
        /// </summary>
        private void Load_Settings_General()
        {
            try
            {
                // CRM
                string sValue = GetStr_UControl_Settings_Resource("UControl_Settings_DockMicrosoftTeams");
                checkBox_DockMicrosoftTeams.Text = sValue;

                // Update at Startup
                sValue = GetStr_UControl_Settings_Resource("UControl_Settings_UpdateAutomatically");
                checkBox_UpdateAutomatically.Text = sValue;
                // The auto-update checkbox starts from mainSettings.UpdateAutomatically, the Teams
                // checkbox from mainSettings.DockApplication.
                bool bValue = FormMain.controller.mainSettings.UpdateAutomatically;
                checkBox_UpdateAutomatically.Checked = bValue;
                checkBox_DockMicrosoftTeams.Checked = FormMain.controller.mainSettings.DockApplication == DockApplications.MSTeams;

                // Language
                Load_Languages();

                // Version No
                string sVersionNo = GenericMethod.Get_AppVersion_Current();
                lbl_VerNo.Text = sVersionNo;
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Load Language Combobox
        /// </summary>
        private void Load_Languages()
        {
            try
            {
                ArrayList Languages_AL = Get_Languages();
                // Clearing DataSource first drops the old binding, so the combo box rebuilds its
                // items from the new list. Each item is shown through Language_Info.ToString.
                comboBox_Language.DataSource = null;
                BindingSourceLang.DataSource = Languages_AL;
                comboBox_Language.DataSource = BindingSourceLang.DataSource;

                // Selects the saved language. When it is not in the list, the index is -1 and the
                // combo box shows no selection.
                int indexValue = Get_SelectedIndex(Languages_AL, FormMain.controller.mainSettings.Selected_Language);
                comboBox_Language.SelectedIndex = indexValue;
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        private int Get_SelectedIndex(ArrayList Languages_AL, string SelectedLang)
        {
            // -1 is returned whenever no entry matches. Index 0 of an empty match list throws, and
            // the catch below leaves -1 in place.
            int index = -1;
            try
            {
                Language_Info SelectedLang_Ojb = Languages_AL.Cast<Language_Info>().Where(q => q.LanguageID == SelectedLang).ToList()[0];
                // IndexOf finds the very object returned by the query, so with a saved "es-ES" the
                // result is 2, the third entry.
                index = Languages_AL.IndexOf(SelectedLang_Ojb);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
            return index;
        }

        private ArrayList Get_Languages()
        {
            // Builds the fixed list in display order English, German, Spanish, French. Each entry
            // pairs a culture name with a caption read in the current interface language.
            ArrayList Languages_AL = new ArrayList();
            try
            {
                string lblLanguage_English;
                string lblLanguage_German;
                string lblLanguage_Spanish;
                string lblLanguage_French;

                string KeyName, KeyWord;

                // English
                lblLanguage_English = GetStr_UControl_Settings_Resource("UControl_Settings_Lang_English");
                KeyName = "en-GB";
                KeyWord = lblLanguage_English;
                Language_Info Lang_Eng = new Language_Info(KeyName, KeyWord);
                Languages_AL.Add(Lang_Eng);

                // German
                lblLanguage_German = GetStr_UControl_Settings_Resource("UControl_Settings_Lang_German");
                KeyName = "de-DE";
                KeyWord = lblLanguage_German;
                Language_Info Lang_de = new Language_Info(KeyName, KeyWord);
                Languages_AL.Add(Lang_de);

                // Spanish
                lblLanguage_Spanish = GetStr_UControl_Settings_Resource("UControl_Settings_Lang_Spanish");
                KeyName = "es-ES";
                KeyWord = lblLanguage_Spanish;
                Language_Info Lang_es = new Language_Info(KeyName, KeyWord);
                Languages_AL.Add(Lang_es);

                // French
                lblLanguage_French = GetStr_UControl_Settings_Resource("UControl_Settings_Lang_French");
                KeyName = "fr-FR";
                KeyWord = lblLanguage_French;
                Language_Info Lang_fr = new Language_Info(KeyName, KeyWord);
                Languages_AL.Add(Lang_fr);

            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
            return Languages_AL;
        }

        /// <summary>
        /// /////////////////////////////////////// AGENT STARTS /////////////////////////////
        /// </summary>
        public void Enable_Settings_Agent()
        {
            try
            {
                // Wallboard
                bool agentWallboardLicensed = FormMain.controller.ACDTab_Controller.ACD_AgentWallboardLicensed_From_vACDServer;
                // Only the enabled state is set here, and the checked state comes from
                // Load_Settings_Agent. A disabled checkbox keeps its value but the agent cannot
                // change it.
                checkBox_EnableWallboard.Enabled = agentWallboardLicensed;

                // Recording
                bool recordEnabled = FormMain.controller.ACDTab_Controller.PauseResume_Controller.ACD_vRecordEnabled_Server;
                checkBox_EnableRecording.Enabled = recordEnabled;
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Load Settings - ACD
        /// </summary>
        private void Load_Settings_Agent()
        {
            try
            {
                string sValue = GetStr_UControl_Settings_Resource("UControl_Settings_Agent");
                groupBox_Agent.Text = sValue;

                // 1) EnablePauseResume
                sValue = GetStr_UControl_Settings_Resource("UControl_Settings_EnablePauseResume");
                checkBox_EnableRecording.Text = sValue;
                bool bValue = FormMain.controller.ACDTab_Controller.ACD_EnableAgentvRecord_Dock;
                // Setting Checked to a different value raises CheckedChanged. Loading true into an
                // unchecked box therefore runs the matching save handler, which writes the same
                // value back.
                checkBox_EnableRecording.Checked = bValue;

                // 2) EnableWallboard
                sValue = GetStr_UControl_Settings_Resource("UControl_Settings_EnableWallboard");
                checkBox_EnableWallboard.Text = sValue;
                bValue = FormMain.controller.ACDTab_Controller.ACD_EnableAgentWallboard;
                checkBox_EnableWallboard.Checked = bValue;

                // 3) SynchronizeAvailability
                sValue = GetStr_UControl_Settings_Resource("UControl_Settings_ChangeRainbowPresence");
                checkBox_SynchronizeAvailability.Text = sValue;
                bValue = FormMain.controller.ACDTab_Controller.ACD_ChangeRainbowPresence;
                checkBox_SynchronizeAvailability.Checked = bValue;

                // 4) vACDAutoLogin
                sValue = GetStr_UControl_Settings_Resource("UControl_Settings_ACDAutoLogin");
                checkBox_vACDAutoLogin.Text = sValue;
                bValue = FormMain.controller.ACDTab_Controller.ACD_AutoLogin;
                checkBox_vACDAutoLogin.Checked = bValue;

                // 5) vACD Server Account
                string accountServer = FormMain.controller.ACDTab_Controller.ACD_Rainbow_ServerAccount;

                // The server account is only displayed, and no handler in this class saves edits
                // made to this field.
                uControl_TB_ACDServerAccount.tb_TextField.Text = accountServer;

                string placeHolder_AgentServerAccount = GetStr_UControl_Settings_Resource("UControl_Settings_PH_ACDServerAccount");
                // The placeholder text comes from the resources, so it follows the interface
                // language like the captions above.
                uControl_TB_ACDServerAccount.SetPlaceHolder(placeHolder_AgentServerAccount);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Enable Recording
        /// </summary>
        private void checkBox_EnableRecording_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Saves at once with the new state, whether the agent clicked the box or
                // Load_Settings_Agent set it.
                bool selected = checkBox_EnableRecording.Checked;
                FormMain.controller.SettingsTab_Controller.Save_SettingsTab_ACD_Config_RecordingSettings(selected);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Enable Wallboard
        /// </summary>
        private void checkBox_EnableWallboard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While Enable_Settings_Agent keeps this box disabled, only changes made in code
                // reach this handler.
                bool selected = checkBox_EnableWallboard.Checked;
                FormMain.controller.SettingsTab_Controller.Save_SettingsTab_ACD_Config_WallboardSettings(selected);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// Change Rainbow Presence
        /// </summary>
        private void checkBox_SynchronizeAvailability_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is passed unchanged to the controller, so checked means synchronise
                // and unchecked means leave presence alone.
                bool selected = checkBox_SynchronizeAvailability.Checked;
                FormMain.controller.SettingsTab_Controller.Save_SettingsTab_ACD_Config_SynchronizeAvailability(selected);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        /// <summary>
        /// AutoLogin
        /// </summary>
        private void checkBox_vACDAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the other agent options, this applies without the save label, unlike the
                // general group.
                bool selected = checkBox_vACDAutoLogin.Checked;
                FormMain.controller.SettingsTab_Controller.Save_SettingsTab_ACD_Config_AutoLogin(selected);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }
        /// /////////////////////////////////////// AGENT ENDS ///////////////////////////

        /// <summary>
        /// Ask for Update
        /// </summary>
        private void lbl_CheckUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                // A click during a running check does nothing. The flag is tested again inside
                // AskForUpdate.
                if (!isChecking)
                {
                    // A new thread keeps the UI responsive during the check. Its IsBackground
                    // stays false, so it keeps the process alive until AskForUpdate returns.
                    var t = new Thread(() => AskForUpdate());
                    t.Start();
                }
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); isChecking = false; }
        }

        private void AskForUpdate()
        {
            try
            {
                bool startCheck;
                lock (isCheckingLock)
                {
                    startCheck = !isChecking;
                    if (startCheck)
                        isChecking = true;
                }
                if (startCheck)
                {
                    // Runs synchronously on the worker thread, so isChecking stays true for the
                    // whole call and is reset only after it returns or throws.
                    FormMain.controller.autoLoginHandlerClass_Obj.AskforUpdate(AutoLoginHandlerClass.RainbowDockFiles_ZIP_URL_Path, AutoLoginHandlerClass.RainbowDock_Version_File_Path, true);
                    isChecking = false;
                }
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); isChecking = false; }
        }

        /// <summary>
        /// Generic Resource Getter
        /// </summary>
        private String GetStr_UControl_Settings_Resource(string StringName)
        {
            // The empty string is returned when the lookup throws, so a caption falls back to
            // blank instead of stopping the page load. A new helper is created on every call.
            string ReturnValue = String.Empty;
            try
            {
                ResourceFilesHelper myResourceFilesHelper = new ResourceFilesHelper();
                ReturnValue = myResourceFilesHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }

            return ReturnValue;
        }

    }

    /// <summary>
    /// Pairs the culture name that is saved with the caption shown in the combo box. ToString
    /// returns the caption, and that is the text each combo box item displays.
    /// </summary>
    public class Language_Info
    {
        public string LanguageID = String.Empty;
        public string LanguageWord = String.Empty;

        public Language_Info(string _LanguageID, string _LanguageWord)
        {
            try
            {
                LanguageID = _LanguageID;
                LanguageWord = _LanguageWord;
            }
            catch (Exception error) { Log4Net.WriteLog(error.ToString(), LogType.Error); }
        }

        public override string ToString()
        {
            return LanguageWord;
        }
    }
}
