using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DockServer;
using JsonMessagesRainbow;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowStandIn;
using vACDServer;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    /// <summary>
    /// What every ACD test starts from: the communications client's process (a stand-in process named
    /// as DockingHelper looks for it), the dock server and the contact-centre server stand-ins, the
    /// panel signed in to the dock as alice@example.com through its login page, and then, behind the
    /// licence check, a granted licence handed to the ACD tab's initialisation (test code only: the
    /// dock server refuses every licence).
    /// </summary>
    public sealed class AcdSession : IDisposable
    {
        public FormMain Form;
        public VacdServer Server;
        public DockServerHost Dock;
        private Process rainbowProcess;
        private string folder;

        public csController Controller { get { return FormMain.controller; } }
        public ACDTabController Acd { get { return FormMain.controller.ACDTab_Controller; } }
        public UControl_ACD_Login LoginForm { get { return Form.uControl_ACD_Login1; } }
        public UControl_ACD Panel { get { return Form.uControl_ACD1; } }

        public AcdSession(bool desktopClientRunning = true, Action<VacdServer> serverSetup = null)
        {
            FarSide.Reset();
            folder = Path.Combine(Path.GetTempPath(), "acd-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            if (desktopClientRunning)
            {
                // Stand-in for the communications client's desktop process: any program under the name checked.
                string exe = Path.Combine(folder, "Rainbow");
                File.Copy("/bin/sleep", exe);
                Process.Start("chmod", "+x " + exe).WaitForExit();
                rainbowProcess = Process.Start(new ProcessStartInfo(exe, "600") { UseShellExecute = false });
            }

            string data = Path.Combine(folder, "dockserver.json");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dockserver.json"), data);
            Dock = new DockServerHost();
            Dock.Start("127.0.0.1", int.Parse(ConfigurationManager.AppSettings["DockServerPort_Primary"]), data);

            Server = new VacdServer();
            Server.WrapUpSeconds = 5;
            serverSetup?.Invoke(Server);
            Server.Start();

            Form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            DockLogin("alice@example.com", "alice123");
        }

        private void DockLogin(string user, string password)
        {
            var login = Reflect.Field<UControl_LoginMain>(Form, "uControl_LoginMain1");
            Ui.Run(() =>
            {
                Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Username").tb_TextField.Text = user;
                Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Password").tb_TextField.Text = password;
                login.lbl_Login_Click(null, null);
            });
            Assert.True(Ui.Until(() => Controller.mainSettings.CurrentTab == Tabs.Home, 20000), "dock login did not reach the home tab");
        }

        /// <summary>The hand-over behind the licence check: the stored dock response now carries a granted ACD licence, and the ACD tab is initialised from it.</summary>
        public void GrantAcdLicence()
        {
            Login_Response response = Controller.mainSettings.ServerSettingsResponce;
            response.LicenseResponseObj = new LicenseResponse() { ACDActivated = true, IsACDAvailable = true, ACDLicenses = 1, AvailableACDLicenses = 1, IsEnableAgentWallboard = true };
            Controller.RainbowServer_onLoginSuccessful(response);
            Acd.SetInitials(Controller.mainSettings);
            Ui.Run(() => Controller.ShowTab_UserControl(Tabs.ACD));
        }

        /// <summary>Types the agent's credentials in the ACD login form and clicks "Login".</summary>
        public void AgentLogin(string agentId, string password)
        {
            Ui.Run(() =>
            {
                Reflect.Field<TextBox>(LoginForm, "tb_Username").Text = agentId;
                Reflect.Field<TextBox>(LoginForm, "tb_Password").Text = password;
                LoginForm.panel_Login_Click(null, null);
            });
        }

        public bool WaitLoggedIn(int ms = 20000)
        {
            return Ui.Until(() => Acd.RainbowAgent_LoggedIn && Acd.Current_State == "Unavailable" && Panel.Visible, ms);
        }

        /// <summary>Text of the message box the panel shows now (and closes it), or null if none opens in time.</summary>
        public string TakeMessageBox(int ms = 20000)
        {
            string text = null;
            Ui.Until(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return false;
                text = Reflect.Field<string>(box, "msgbox_text");
                box.Close();
                return true;
            }, ms);
            return text;
        }

        public void Dispose()
        {
            try
            {
                if (Acd.RainbowAgent_LoggedIn)
                {
                    Acd.isLogoutClickedFromButton = true;
                    Acd.CloseAll_ACDTab();
                }
            }
            catch (Exception) { }
            Acd.Stop_vACD_HRT_BEAT();
            Ui.Run(() => Form.Dispose());
            Server.Dispose();
            Dock.Stop();
            FarSide.Reset();
            if (rainbowProcess != null)
            {
                rainbowProcess.Kill();
                rainbowProcess.Dispose();
            }
            try { Directory.Delete(folder, true); } catch (Exception) { }
        }
    }
}
