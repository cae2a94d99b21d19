using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DockServer;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;

namespace RainbowDock.Tests.Shell
{
    /// <summary>
    /// The dock login as a user meets it: the dock server stand-in on the port the panel's config
    /// names, the Rainbow stand-in's directory, and a FormMain shown on the UI thread. The panel
    /// writes its settings into its config file, so the file is put back on Dispose.
    /// </summary>
    public sealed class LoginPanel : IDisposable
    {
        public FormMain Form;
        public DockServerHost Server;
        private string dataFile;

        public static int Port { get { return int.Parse(ConfigurationManager.AppSettings["DockServerPort_Primary"]); } }

        /// <summary>Starts the dock server unless told not to; with show false no form is built yet.</summary>
        public LoginPanel(bool startServer = true, bool show = true)
        {
            PanelState.Reset();
            ConfigurationManager.RefreshSection("appSettings");
            if (startServer) StartServer();
            if (show) Show();
        }

        public void Show()
        {
            ConfigurationManager.RefreshSection("appSettings");
            Form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
        }

        public void StartServer()
        {
            if (dataFile == null)
            {
                // The update check after login must find no update: its paths point at a closed port.
                dataFile = Path.GetTempFileName();
                string dir = Path.GetDirectoryName(new Uri(typeof(DockServerHost).Assembly.CodeBase).LocalPath);
                File.WriteAllText(dataFile, File.ReadAllText(Path.Combine(dir, "dockserver.json")).Replace("127.0.0.1:8089", "127.0.0.1:9"));
            }
            Server = new DockServerHost();
            Server.Start("127.0.0.1", Port, dataFile);
        }

        public void StopServer()
        {
            if (Server != null) Server.Stop();
            Server = null;
        }

        public UControl_LoginMain Login { get { return Reflect.Field<UControl_LoginMain>(Form, "uControl_LoginMain1"); } }

        public TextBox UserBox { get { return Reflect.Field<UControl_TextBoxLogin>(Login, "uControl_TB_Username").tb_TextField; } }

        public TextBox PasswordBox { get { return Reflect.Field<UControl_TextBoxLogin>(Login, "uControl_TB_Password").tb_TextField; } }

        /// <summary>Types into the two boxes and clicks the login label.</summary>
        public void TypeAndLogin(string user, string password)
        {
            Ui.Run(() =>
            {
                UserBox.Text = user;
                PasswordBox.Text = password;
                Login.lbl_Login_Click(Login, EventArgs.Empty);
            });
        }

        public bool AtHome(int timeoutMs = 15000)
        {
            return Ui.Until(() => FormMain.controller.mainSettings.CurrentTab == Tabs.Home && Form.uControl_Home1.Visible, timeoutMs);
        }

        /// <summary>True while the login page is locked by a login in progress (panel_Login.Tag false).</summary>
        public bool LoginLocked()
        {
            return Ui.Run(() => Reflect.Field<Panel>(Login, "panel_Login").Tag is bool && !(bool)Reflect.Field<Panel>(Login, "panel_Login").Tag);
        }

        /// <summary>
        /// Waits for the message box csController.ShowMsgBox opens, returns its text and closes it as
        /// the user's OK does; null if none came.
        /// </summary>
        public static string CloseMessageBox(int timeoutMs = 15000)
        {
            string text = null;
            Ui.Until(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return false;
                text = Reflect.Field<string>(box, "msgbox_text");
                box.DialogResult = DialogResult.OK;
                box.Close();
                return true;
            }, timeoutMs);
            return text;
        }

        public void Dispose()
        {
            try
            {
                AutoLoginHandlerClass.IsAutoLogin_AfterUpdate = false;
                if (Form != null) Ui.Run(() => { FormMain.controller.CloseAll_Rbw(); Form.Dispose(); });
            }
            finally
            {
                StopServer();
                if (dataFile != null) File.Delete(dataFile);
                ConfigurationManager.RefreshSection("appSettings");
                RainbowStandIn.FarSide.Reset();
            }
        }
    }
}
