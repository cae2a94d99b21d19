/*
 * Builds and tears down the running panel that the BLF tests work against. The constructor clears
 * saved panel state and the far side. It gives the dock server its own data file, which is a fresh
 * temp copy of dockserver.json unless a file is passed in. It then starts the dock server on the
 * configured primary port and shows FormMain on the UI thread. Login drives the login page, and
 * Dispose undoes these steps. The query helpers walk private controls of the BLF tab by field
 * name, so tests can read tiles, groups and labels without public accessors.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DockServer;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.Tab_BLF;

namespace RainbowDock.Tests.BLF
{
    /// <summary>
    /// The panel as a user has it for the BLF jobs: the dock server stand-in on the configured port
    /// (its data copied to a temp file), the Rainbow far side reset, FormMain shown, a dock login
    /// through the login page, and the BLF tab opened from the app menu with SelectedApp=BLF.
    /// </summary>
    public sealed class BlfPanel : IDisposable
    {
        public DockServerHost Dock;
        public string DataFile;
        public FormMain Form;

        /// <summary>
        /// The port is read from the DockServerPort_Primary app setting on every access, and
        /// int.Parse throws if the setting is missing or not a number.
        /// </summary>
        public static int Port { get { return int.Parse(ConfigurationManager.AppSettings["DockServerPort_Primary"]); } }
        /// <summary>
        /// Controller and Blf read the static FormMain.controller field, not a member of this Form
        /// instance.
        /// </summary>
        public csController Controller { get { return FormMain.controller; } }
        public BLFTabController Blf { get { return FormMain.controller.BLFTab_Controller; } }
        public UControl_BLF Tab { get { return Form.uControl_BLF1; } }

        public BlfPanel(string dataFile = null)
        {
            PanelState.Reset();
            RainbowStandIn.FarSide.Reset();
            DataFile = dataFile;
            if (DataFile == null)
            {
                // Each panel gets a unique name, blf-dock- followed by 32 hex digits from the Guid
                // and .json, so its dock server starts from its own copy of the shipped file.
                DataFile = Path.Combine(Path.GetTempPath(), "blf-dock-" + Guid.NewGuid().ToString("N") + ".json");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dockserver.json"), DataFile);
            }
            Dock = new DockServerHost();
            Dock.Start("127.0.0.1", Port, DataFile);
            // The form is created and shown inside Ui.Run, so it lives on the UI thread that later
            // runs its handlers.
            Form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
        }

        /// <summary>Types the credentials on the login page, clicks Login and opens BLF from the app menu once the tiles are drawn.</summary>
        public void Login(string user = "alice@example.com", string password = "alice123", int tiles = 3)
        {
            Ui.Run(() =>
            {
                // SelectedApp is set to BLF before the login click is made.
                Controller.mainSettings.SelectedApp = "BLF";
                var login = Reflect.Field<UControl_LoginMain>(Form, "uControl_LoginMain1");
                Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Username").tb_TextField.Text = user;
                Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Password").tb_TextField.Text = password;
                // The Login click handler is called directly on the UI thread rather than raised
                // by a real mouse event.
                login.lbl_Login_Click(login, EventArgs.Empty);
            });
            // With tiles at 0 the wait is skipped. Otherwise it waits, with a 20000 limit, for
            // that exact tile count, and the failure message reports the count it saw.
            if (tiles > 0)
                Assert(Ui.Until(() => Tiles().Length == tiles, 20000), "tiles drawn: " + Ui.Run(() => Tiles().Length));
            // The menu label click that opens the BLF tab runs only after the tile wait, when one
            // was requested.
            Ui.Run(() => Call(Form.uControl_Menu1, "lbl_Menu_Text_Click", null, EventArgs.Empty));
        }

        public UControl_Group[] Groups()
        {
            return Reflect.Field<Panel>(Tab, "panel_BLF_Groups").Controls.OfType<UControl_Group>().ToArray();
        }

        public UControl_User[] Tiles()
        {
            // Tiles come group by group, in the order of panel_BLF_Groups, then in each group's
            // tLP_Users control order.
            return Groups().SelectMany(g => Reflect.Field<TableLayoutPanel>(g, "tLP_Users").Controls.OfType<UControl_User>()).ToArray();
        }

        public UControl_User Tile(string username)
        {
            // Returns null when no tile has that username.
            return Tiles().FirstOrDefault(t => t.bLFUser.Username == username);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // Looks up an instance method by name, public or not, and invokes it with the given
            // args. A name that matches no method makes GetMethod return null.
            MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(owner, args);
        }

        public static string Label(object owner, string name)
        {
            return Reflect.Field<Control>(owner, name).Text;
        }

        private static void Assert(bool ok, string what)
        {
            // Failures throw a plain Exception with a BLF panel prefix, so a setup failure reads
            // differently from a test's own assertion.
            if (!ok) throw new Exception("BLF panel: " + what);
        }

        public void Dispose()
        {
            // Each UI step has its own try, so a failure while closing the Rainbow side or
            // disposing the form still lets the dock server stop and the far side reset.
            try { Ui.Run(() => Controller.CloseAll_Rbw()); } catch { }
            try { Ui.Run(() => Form.Dispose()); } catch { }
            Dock.Stop();
            RainbowStandIn.FarSide.Reset();
        }
    }
}
