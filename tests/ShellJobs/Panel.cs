using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DockServer;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;

namespace RainbowDock.Tests.ShellJobs
{
    /// <summary>
    /// A panel as a user has it: the dock server stand-in on the configured port, a FormMain shown
    /// on the UI thread and, on request, logged in through its own login page. The panel's config
    /// file is restored on Dispose, since the panel writes its settings into it.
    /// </summary>
    public sealed class Panel : IDisposable
    {
        /// <summary>Port of the test's update HTTP server; the dock server's update paths are pointed at it.</summary>
        public static int UpdatePort = int.Parse(Environment.GetEnvironmentVariable("SHELLJOBS_UPDATE_PORT") ?? "8089");

        /// <summary>The test output folder (assemblies run shadow-copied, their data files stay here).</summary>
        public static string BinDir = Path.GetDirectoryName(new Uri(typeof(Panel).Assembly.CodeBase).LocalPath);

        public FormMain Form;
        public DockServerHost Server;
        private readonly string dataFile;

        public Panel(bool startServer = true)
        {
            PanelState.Reset();
            ReloadConfig();
            if (startServer)
            {
                dataFile = Path.GetTempFileName();
                string dir = BinDir;
                File.WriteAllText(dataFile, File.ReadAllText(Path.Combine(dir, "dockserver.json")).Replace("127.0.0.1:8089", "127.0.0.1:" + UpdatePort));
                Server = new DockServerHost();
                Server.Start("127.0.0.1", int.Parse(ConfigurationManager.AppSettings["DockServerPort_Primary"]), dataFile);
            }
            Form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
        }

        /// <summary>Logs in through the login page as a user does and waits for Home.</summary>
        public void Login(string user = "alice@example.com", string password = "alice123")
        {
            var login = Reflect.Field<UControl_LoginMain>(Form, "uControl_LoginMain1");
            Ui.Run(() =>
            {
                Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Username").tb_TextField.Text = user;
                var pwd = Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Password").tb_TextField;
                pwd.Text = password;
                login.lbl_Login_Click(null, null);
            });
            if (!Ui.Until(() => FormMain.controller.mainSettings.CurrentTab == Tabs.Home && Form.uControl_Home1.Visible, 20000))
                throw new Exception("login did not reach Home");
            // the login thread saves the user and enables the tray Logout after showing Home
            var logout = Reflect.Field<ToolStripMenuItem>(Form, "menuItem_Logout");
            if (!Ui.Until(() => logout.Enabled, 10000))
                throw new Exception("login did not finish");
        }

        /// <summary>
        /// Makes ConfigurationManager read the config file again, as a new process does (Mono's
        /// RefreshSection keeps the loaded file, so its cached configuration is dropped too).
        /// </summary>
        public static void ReloadConfig()
        {
            PanelState.ReloadConfig();
        }

        public T Field<T>(string name) { return Reflect.Field<T>(Form, name); }

        /// <summary>Calls a private handler of the form (or of owner) on the UI thread, as its click does.</summary>
        public static void Click(object owner, string handler)
        {
            MethodInfo m = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Ui.Run(() => m.Invoke(owner, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// Waits for a message box (or any other top form) whose text holds the given words, returns its
        /// text and answers it with the given result.
        /// </summary>
        public static string AnswerBox(DialogResult answer, int timeoutMs = 15000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    string text = null;
                    box.Invoke((MethodInvoker)(() =>
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.DialogResult = answer;
                        box.Close();
                    }));
                    return text;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        public void Dispose()
        {
            try
            {
                if (Form != null)
                {
                    Ui.Run(() => { FormMain.controller.CloseAll_Rbw(); Form.Dispose(); });
                }
            }
            finally
            {
                if (Server != null) Server.Stop();
                if (dataFile != null) File.Delete(dataFile);
                ReloadConfig();
                RainbowStandIn.FarSide.Reset();
            }
        }
    }
}
