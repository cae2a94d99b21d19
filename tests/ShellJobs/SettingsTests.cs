/*
 * Exercises the settings page of a running panel. Saves go through BeginInvoke, because the save
 * shows a modal message box, and Panel.AnswerBox reads that box's text and closes it with OK; the
 * values are then checked in the saved config through PanelState.Saved. The first test saves the
 * general options and the agent checkboxes, some of which save as soon as they are checked. The
 * theory saves a language, then stands in for a restart by disposing the form, reloading the
 * config and building a new FormMain.
 */
using System.Configuration;
using System.Resources;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.Tab_Settings;
using Xunit;

namespace RainbowDock.Tests.ShellJobs
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsPage_SavesGeneralAndAgentOptions_AndShowsTheVersion()
        {
            using (var panel = new Panel())
            {
                panel.Login();
                Panel.Click(panel.Form, "lbl_Settings_MenuImg_Click");
                UControl_Settings settings = panel.Form.uControl_Settings1;
                // The version label must show the version of the application assembly, not that of
                // the test assembly.
                Assert.Equal(typeof(FormMain).Assembly.GetName().Version.ToString(), Ui.Run(() => Reflect.Field<Label>(settings, "lbl_VerNo").Text));

                Ui.Run(() =>
                {
                    settings.comboBox_Language.SelectedIndex = 1; // German
                    Reflect.Field<CheckBox>(settings, "checkBox_UpdateAutomatically").Checked = true;
                    Reflect.Field<CheckBox>(settings, "checkBox_DockMicrosoftTeams").Checked = true;
                });
                // Enter on the settings page saves, as the save label does
                panel.Form.BeginInvoke((MethodInvoker)(() => panel.Form.GetType().GetMethod("FormMain_KeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(panel.Form, new object[] { null, new KeyPressEventArgs((char)Keys.Return) })));
                // BeginInvoke is needed because the save blocks the UI thread on its message box
                // until it is answered. A blocking Ui.Run here would never return.
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr010"), Panel.AnswerBox(DialogResult.OK));
                Assert.Equal("de-DE", PanelState.Saved("Selected_Language"));
                Assert.Equal("True", PanelState.Saved("UpdateAutomatically"));
                // The Teams checkbox is stored as the DockApplication value "MSTeams".
                Assert.Equal("MSTeams", PanelState.Saved("DockApplication"));

                // agent options: without an ACD login wallboard and recording stay locked, the others save at once
                var wallboard = Reflect.Field<CheckBox>(settings, "checkBox_EnableWallboard");
                // With no ACD login, the wallboard and recording options start disabled.
                Assert.False(Ui.Run(() => wallboard.Enabled));
                Assert.False(Ui.Run(() => Reflect.Field<CheckBox>(settings, "checkBox_EnableRecording").Enabled));
                // This option saves without the save label and also updates the controller's flag
                // at the same moment.
                Ui.Run(() => Reflect.Field<CheckBox>(settings, "checkBox_SynchronizeAvailability").Checked = true);
                Assert.Equal("True", PanelState.Saved("ACD_ChangeRainbowPresence"));
                Assert.True(FormMain.controller.ACDTab_Controller.ACD_ChangeRainbowPresence);
                Ui.Run(() => Reflect.Field<CheckBox>(settings, "checkBox_vACDAutoLogin").Checked = true);
                Assert.Equal("True", PanelState.Saved("ACD_AutoLogin"));

                // an ACD login whose server allows the wallboard unlocks it
                FormMain.controller.ACDTab_Controller.ACD_AgentWallboardLicensed_From_vACDServer = true;
                // Set_TabSettings applies the controller's state to the page again, and this call
                // is what enables the wallboard after the flag changes.
                FormMain.controller.Set_TabSettings();
                Assert.True(Ui.Run(() => wallboard.Enabled));
                // The box is toggled rather than set, because its starting value is not known; the
                // saved text must match whichever value it ends with.
                Ui.Run(() => wallboard.Checked = !wallboard.Checked);
                Assert.Equal(Ui.Run(() => wallboard.Checked).ToString(), PanelState.Saved("ACD_EnableAgentWallboard"));
                // FormMain.controller is static, so the flag is set back to keep later tests from
                // seeing a licensed wallboard.
                FormMain.controller.ACDTab_Controller.ACD_AgentWallboardLicensed_From_vACDServer = false;
            }
        }

        [Theory]
        [InlineData("de-DE")]
        [InlineData("fr-FR")]
        public void LanguageSaved_AfterRestart_TextsComeFromThatLanguageFile(string culture)
        {
            // The expected strings come straight from that language's resource file, independent
            // of ResourceStrings, which is the code under test.
            var lang = new ResourceManager("RainbowDockDesktopApp.Lang_Files.lang_" + culture, typeof(FormMain).Assembly);
            // No dock server is started, since saving the language needs no login.
            using (var panel = new Panel(startServer: false))
            {
                UControl_Settings settings = panel.Form.uControl_Settings1;
                Ui.Run(() =>
                {
                    // Index 1 selects de-DE and index 3 selects fr-FR, as the check on
                    // Selected_Language below confirms.
                    settings.comboBox_Language.SelectedIndex = culture == "de-DE" ? 1 : 3;
                    Reflect.Field<CheckBox>(settings, "checkBox_DockMicrosoftTeams").Checked = true;
                });
                
                panel.Form.BeginInvoke((MethodInvoker)(() => settings.lbl_Save_General_Click(null, null)));
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr010"), Panel.AnswerBox(DialogResult.OK));

                Assert.Equal(culture, PanelState.Saved("Selected_Language"));

                // restart: a new process reads the saved config
                Ui.Run(() => panel.Form.Dispose());
                // ConfigurationManager has to read the file again, as a new process would; the
                // next line checks that the saved language really reached the file.
                Panel.ReloadConfig();
                Assert.Equal(culture, ConfigurationManager.AppSettings["Selected_Language"]);
                // The new form is built from the reloaded config and stands in for the restarted
                // panel.
                panel.Form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });

                var login = panel.Field<UControl_LoginMain>("uControl_LoginMain1");
                string hint = lang.GetString("UControl_LoginMain_PH_Username");
                Assert.Equal(hint, Ui.Run(() => Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Username").tb_TextField.Text));
                Assert.Equal(lang.GetString("UControl_Settings_UpdateAutomatically"),
                    Ui.Run(() => Reflect.Field<CheckBox>(panel.Form.uControl_Settings1, "checkBox_UpdateAutomatically").Text));
                // After the restart, ResourceStrings answers from the chosen language file.
                Assert.Equal(lang.GetString("MsgStr010"), ResourceStrings.GetStr_FromResources("MsgStr010"));
                // the saved Teams choice is shown again, so the next save keeps it
                Assert.True(Ui.Run(() => Reflect.Field<CheckBox>(panel.Form.uControl_Settings1, "checkBox_DockMicrosoftTeams").Checked));
                // This guards the assertions above: if the language file matched English for this
                // key, they would also pass with English texts.
                Assert.NotEqual(lang.GetString("MsgStr010"), new ResourceManager("RainbowDockDesktopApp.Lang_Files.lang_en-GB", typeof(FormMain).Assembly).GetString("MsgStr010"));
            }
        }
    }
}
