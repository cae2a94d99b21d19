using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.DockClasses;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;
using Xunit;

namespace RainbowDock.Tests.Shell
{
    /// <summary>
    /// The dock login end to end: dock server stand-in (refusing every licence) and the Rainbow
    /// stand-in's directory, driven through the panel's own login page, tray and apps menu.
    /// </summary>
    public class LoginTests
    {
        private static string State(LicenseHandler_WebSocketClass handler)
        {
            return Reflect.Field<object>(handler, "connection").ToString();
        }

        private static object Socket()
        {
            return typeof(LicenseHandler_WebSocketClass).GetField("webSocketObj", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void KnownUser_ReachesHome_AndTheUnlicensedTabsShowTheLicenceError()
        {
            using (var panel = new LoginPanel())
            {
                panel.TypeAndLogin("alice@example.com", "alice123");
                Assert.True(panel.AtHome());
                Assert.Equal(ResourceStrings.GetStr_FromResources("UControl_Home_Welcome") + " Alice",
                    Ui.Run(() => Reflect.Field<Label>(panel.Form.uControl_Home1, "lbl_Welcome").Text));

                foreach (Tabs tab in new[] { Tabs.ACD, Tabs.CRM })
                {
                    Ui.Run(() => FormMain.controller.ShowTab_UserControl(tab));
                    Assert.True(Ui.Run(() => panel.Form.uControl_LicenseError1.Visible));
                    Assert.Equal(ResourceStrings.GetStr_FromResources("LicenseError001"),
                        Ui.Run(() => Reflect.Field<Label>(panel.Form.uControl_LicenseError1, "lbl_Error").Text));
                    Assert.False(Ui.Run(() => panel.Form.uControl_ACD_Login1.Visible || panel.Form.uControl_CRM1.Visible));
                }
            }
        }

        [Fact]
        public void UnknownUser_GetsMsgStr025_AndTheLoginPageBack()
        {
            using (var panel = new LoginPanel())
            {
                panel.TypeAndLogin("erin@example.com", "erin123");
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr025"), LoginPanel.CloseMessageBox());
                Assert.True(Ui.Until(() => panel.Login.Visible && !panel.LoginLocked()));
            }
        }

        [Fact]
        public void WrongRainbowPassword_GetsMsgStr002_WithNameAndErrorFilled()
        {
            using (var panel = new LoginPanel())
            {
                panel.TypeAndLogin("bob@example.com", "wrong");
                string text = LoginPanel.CloseMessageBox();
                Assert.NotNull(text);
                string template = ResourceStrings.GetStr_FromResources("MsgStr002");
                foreach (string part in template.Split(new[] { "[UNAME]", "[ERROR]" }, StringSplitOptions.RemoveEmptyEntries))
                    Assert.Contains(part, text);
                Assert.Contains("bob@example.com", text);
                Assert.DoesNotContain("[ERROR]", text);
                Assert.False(text.TrimEnd().EndsWith(":"), "the error part is empty: " + text);
                Assert.True(Ui.Until(() => panel.Login.Visible && !panel.LoginLocked()));
            }
        }

        /// <summary>
        /// No dock server: the attempts go primary, primary, secondary, secondary, 10 s apart; when the
        /// last one fails the login ends with MsgStr014 and an unlocked page. The test skips to the
        /// third attempt after the first has failed, so only the last loop pass is waited for.
        /// </summary>
        [Fact]
        public void DockServerNotRunning_EndsWithMsgStr014_AndUnlocksTheLogin()
        {
            using (var panel = new LoginPanel(startServer: false))
            {
                panel.TypeAndLogin("alice@example.com", "alice123");
                Assert.True(panel.LoginLocked());
                LicenseHandler_WebSocketClass handler = csController.LicenseHandler_WebSocket;
                Assert.True(Ui.Until(() => State(handler) == "Failed", 5000));
                typeof(LicenseHandler_WebSocketClass).GetField("ServerConnectionAttempt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(handler, 3);

                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr014"), LoginPanel.CloseMessageBox(20000));
                Assert.True(Ui.Until(() => panel.Login.Visible && !panel.LoginLocked()));
                Assert.Null(csController.LicenseHandler_WebSocket);
            }
        }

        [Fact]
        public void Logout_FromTrayAndAppsMenu_EmptiesTheLoginPage_ClosesTheSocket_ClearsSavedCredentials()
        {
            using (var panel = new LoginPanel())
            {
                object appsMenu = Reflect.Field<object>(panel.Form, "m_popedContainerFor_Menu_Apps");
                Action[] logouts =
                {
                    () => typeof(FormMain).GetMethod("menuItem_Logout_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel.Form, new object[] { null, EventArgs.Empty }),
                    () => appsMenu.GetType().GetMethod("Row_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(appsMenu, new[] { Reflect.Field<object>(appsMenu, "lbl_Logout"), EventArgs.Empty })
                };
                foreach (Action logout in logouts)
                {
                    panel.TypeAndLogin("alice@example.com", "alice123");
                    Assert.True(panel.AtHome());
                    // the login thread saves the user just after showing Home
                    Assert.True(Ui.Until(() => PanelState.Saved("Username_Main") == "alice@example.com"));
                    Assert.NotNull(Socket());

                    Ui.Run(logout);

                    Assert.True(Ui.Run(() => panel.Login.Visible && !panel.Form.uControl_Home1.Visible));
                    Assert.Equal(Reflect.Field<UControl_TextBoxLogin>(panel.Login, "uControl_TB_Username").PlaceHolder, Ui.Run(() => panel.UserBox.Text));
                    Assert.False(Ui.Run(() => panel.Login.CheckforNecessaryFields()));
                    Assert.Null(Socket());
                    Assert.Null(csController.LicenseHandler_WebSocket);
                    Assert.Equal("", PanelState.Saved("Username_Main"));
                    Assert.Equal("", new LicCryptography().DecryptOrder(PanelState.Saved("Password_Main")));
                    Assert.Equal("", FormMain.controller.mainSettings.Password_Main);
                }
            }
        }

        /// <summary>
        /// `mono RainbowDock.exe` in a copy of the install folder, with the user saved as SaveMainUser
        /// saves it (password through LicCryptography): the start logs in by itself, and a successful
        /// login saves UserID_Main "000". A process of its own, since Mono's ConfigurationManager never
        /// reloads a config it has read (RefreshSection does nothing there).
        /// </summary>
        [Fact]
        public void SavedCredentials_LogInAtStart()
        {
            using (var panel = new LoginPanel(show: false))
            using (var dock = new InstalledPanel())
            {
                dock.Save("Username_Main", "carol@example.com");
                dock.Save("Password_Main", new LicCryptography().EncryptNewOrder("carol123"));
                dock.Start("");
                Assert.True(Ui.Until(() => dock.Saved("UserID_Main") == "000", 40000));
                Assert.Equal("carol@example.com", dock.Saved("Username_Main"));
            }
        }

        /// <summary>
        /// `RainbowDock.exe AUTOUpdate` as the updater starts it: the settings saved before the update
        /// wait in RainbowDock.exe.config.tmp; the start restores them (the .tmp goes, empty values stay
        /// values) and logs in by itself.
        /// </summary>
        [Fact]
        public void AutoUpdateStart_RestoresTheTmpSettings_AndLogsIn()
        {
            using (var panel = new LoginPanel(show: false))
            using (var dock = new InstalledPanel())
            {
                dock.Save("Username_Main", "dave@example.com");
                dock.Save("Password_Main", new LicCryptography().EncryptNewOrder("dave123"));
                File.Copy(dock.Config, dock.Config + ".tmp");
                ConfigSaveClass.SaveSetting(dock.Config + ".tmp", "ACD_AgentID", "2004");
                ConfigSaveClass.SaveSetting(dock.Config + ".tmp", "ACD_PhysicalExtension", "");
                dock.Save("ACD_PhysicalExtension", "9999");

                dock.Start("AUTOUpdate");
                Assert.True(Ui.Until(() => dock.Saved("UserID_Main") == "000", 40000));
                Assert.False(File.Exists(dock.Config + ".tmp"));
                Assert.Equal("2004", dock.Saved("ACD_AgentID"));
                Assert.Equal("", dock.Saved("ACD_PhysicalExtension"));
                Assert.Equal("", dock.Saved("ACD_Password"));
            }
        }

        /// <summary>
        /// The server goes away and comes back: the link turns Broken, the next pass of the 10 s loop
        /// reconnects and logs in again, the panel stays on Home; then heartbeats go out and the
        /// server's echoes refresh the silence watch.
        /// </summary>
        [Fact]
        public void ServerRestart_Reconnects_AndHeartbeatsKeepTheSession()
        {
            using (var panel = new LoginPanel())
            {
                panel.TypeAndLogin("alice@example.com", "alice123");
                Assert.True(panel.AtHome());
                LicenseHandler_WebSocketClass handler = csController.LicenseHandler_WebSocket;

                panel.StopServer();
                Assert.True(Ui.Until(() => State(handler) == "Broken", 5000));
                panel.StartServer();
                Assert.True(Ui.Until(() => State(handler) == "Open", 15000));

                DateTime reconnected = DateTime.Now;
                Assert.True(Ui.Until(() => Reflect.Field<DateTime>(handler, "LastTime_HRT_BEAT_Received") > reconnected, 15000));
                Assert.Same(handler, csController.LicenseHandler_WebSocket);
                Assert.True(Ui.Run(() => panel.Form.uControl_Home1.Visible));
            }
        }
    }
}
