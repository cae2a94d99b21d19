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
using RainbowDockDesktopApp.RainbowAccountHandler;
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
            PanelState.Reset();
            FarSide.Reset();
            ClearServerMessages();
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

            try
            {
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
            catch (Exception)
            {
                Dispose();
                throw;
            }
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
            return Ui.Until(() => Acd.RainbowAgent_LoggedIn && Acd.Current_State == "Unavailable" && Panel.Visible
                && Reflect.Field<UControl_CallStatus>(Panel, "uControl_CallStatus1").lbl_CallStatus.Text == "Unavailable", ms);
        }

        /// <summary>The message box the panel shows (Mono's MessageBoxForm), once it is open.</summary>
        public Form MessageBox(int ms = 20000)
        {
            Form box = null;
            Ui.Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, ms);
            Assert.True(box != null, "no message box");
            return box;
        }

        public static string MessageText(Form box)
        {
            return Ui.Run(() => Reflect.Field<string>(box, "msgbox_text"));
        }

        /// <summary>Text of the message box the panel shows, which is then closed with OK.</summary>
        public string TakeMessageBox(int ms = 20000)
        {
            Form box = MessageBox(ms);
            string text = MessageText(box);
            Ui.Run(() => box.DialogResult = DialogResult.OK);
            return text;
        }

        /// <summary>The Enter key, as the form (KeyPreview) receives it.</summary>
        public void PressEnter()
        {
            Ui.Run(() => Handler(Form, "FormMain_KeyPress").Invoke(Form, new object[] { Form, new KeyPressEventArgs('\r') }));
        }

        /// <summary>Runs a control's own event handler (e.g. a label's Click) on the UI thread and waits for it.</summary>
        public static void Click(object control, string handler)
        {
            Ui.Run(() => Handler(control, handler).Invoke(control, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>Posts a click whose handler opens a modal dialog, without waiting for it.</summary>
        public void ClickLater(object control, string handler)
        {
            Ui.Run(() => Form.BeginInvoke((MethodInvoker)(() => Handler(control, handler).Invoke(control, new object[] { null, EventArgs.Empty }))));
        }

        private static System.Reflection.MethodInfo Handler(object control, string handler)
        {
            return control.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
        }

        /// <summary>The open dialog of that type, once it is shown.</summary>
        public static T Dialog<T>(int ms = 10000) where T : Form
        {
            T dialog = null;
            Ui.Until(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, ms);
            Assert.True(dialog != null, typeof(T).Name + " did not open");
            return dialog;
        }

        /// <summary>Requests of that type the contact-centre server received from the agent.</summary>
        public int Received(string type, Func<VacdMessage, bool> where = null)
        {
            for (int i = 0; ; i++)
            {
                try { return Server.Received.ToArray().Count(m => m.Type == type && (where == null || where(m))); }
                catch (ArgumentException) when (i < 5) { }
            }
        }

        public string CardStatus { get { return Ui.Run(() => Reflect.Field<UControl_CallStatus>(Panel, "uControl_CallStatus1").lbl_CallStatus.Text); } }

        public string[] CardLines
        {
            get
            {
                return Ui.Run(() =>
                {
                    var card = Reflect.Field<UControl_CallStatus>(Panel, "uControl_CallStatus1");
                    return new[] { card.lbl_Line01.Text, card.lbl_Line02.Text, card.lbl_Line03.Text };
                });
            }
        }

        /// <summary>When ACD_SHOTS names a folder (tries by hand), saves a screenshot of the screen there.</summary>
        public void Shot(string name)
        {
            string dir = Environment.GetEnvironmentVariable("ACD_SHOTS");
            if (string.IsNullOrEmpty(dir)) return;
            Ui.Run(() => Application.DoEvents());
            Process.Start("import", "-window root " + Path.Combine(dir, name + ".png")).WaitForExit();
        }

        /// <summary>The panel's queue of received server messages is static: this process's earlier sessions must not feed the next test.</summary>
        private static void ClearServerMessages()
        {
            lock (ACD_RbwAPI_ClientAccount.objQueue) ACD_RbwAPI_ClientAccount.objQueue.Clear();
        }

        public void Dispose()
        {
            try
            {
                if (Form != null && Acd.RainbowAgent_LoggedIn)
                {
                    Acd.isLogoutClickedFromButton = true;
                    Acd.CloseAll_ACDTab();
                }
            }
            catch (Exception) { }
            if (Form != null)
            {
                Acd.Stop_vACD_HRT_BEAT();
                System.Threading.Thread.Sleep(300);
                Ui.Run(() => Form.Dispose());
            }
            Server?.Dispose();
            try { Dock?.Stop(); } catch (Exception) { }
            FarSide.Reset();
            ClearServerMessages();
            if (rainbowProcess != null)
            {
                rainbowProcess.Kill();
                rainbowProcess.WaitForExit(5000);
                rainbowProcess.Dispose();
            }
            try { Directory.Delete(folder, true); } catch (Exception) { }
        }
    }
}
