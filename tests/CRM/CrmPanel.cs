using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FreshService;
using JsonMessages;
using JsonMessagesRainbow;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowDockDesktopApp.Tab_CRM;
using RainbowDockDesktopApp.Tab_Settings;

namespace RainbowDock.Tests.CRM
{
    /// <summary>
    /// The panel opened on the CRM tab behind the licence check, with the FreshService stand-in it
    /// searches. The dock server grants no licence, so the test itself hands a granted one to the
    /// code that runs after the login; the tab's own check then lets it through.
    /// </summary>
    internal sealed class CrmPanel : IDisposable
    {
        /// <summary>FreshService stand-in port (8090); CRM_FRESHSERVICE_PORT overrides it for private runs.</summary>
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("CRM_FRESHSERVICE_PORT") ?? "8090");
        public static readonly string BaseUrl = "http://127.0.0.1:" + Port;

        public readonly FreshServiceHost FreshService = new FreshServiceHost();
        public readonly FormMain Form;
        private readonly string settingsFile = Additional_Configs.getPath_TabCRM_Settings_Config();
        private readonly string settingsBefore;

        public CrmPanel()
        {
            PanelState.Reset();
            settingsBefore = File.Exists(settingsFile) ? File.ReadAllText(settingsFile) : null;
            FreshService.Start(BaseUrl + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "freshservice.json"), FreshServiceHost.DefaultApiKey);
            Form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            FormMain.controller.mainSettings.ServerSettingsResponce = new JsonMessagesRainbow.Login_Response()
            {
                IsSuccess = true,
                LicenseResponseObj = new JsonMessagesRainbow.LicenseResponse() { CRMActivated = true, IsCRMAvailable = true, ACDActivated = true, IsACDAvailable = true }
            };
            Ui.Run(() => FormMain.controller.ShowTab_UserControl(Tabs.CRM));
        }

        public CRMTabController Crm { get { return FormMain.controller.CRMTab_Controller; } }

        /// <summary>Points the CRM at the stand-in and saves the masks and display options, as the settings dialogs do.</summary>
        public void Configure(Action<CRMTab_Settings> change, params string[] masks)
        {
            Ui.Run(() =>
            {
                Crm.Save_CRM_Json(BaseUrl, FreshServiceHost.DefaultApiKey);
                Crm.Save_LookupMasks(new ArrayList(masks));
                CRMTab_Settings settings = Crm.CRM_Settings.GetClone();
                change(settings);
                Crm.Save_CRMTab_Json(settings);
            });
        }

        /// <summary>The CRM connector's queue, started as the agent login does when CRM is licensed.</summary>
        public vACD_CRM_Connector Connector
        {
            get { return Reflect.Field<vACD_CRM_Connector>(FormMain.controller.ACDTab_Controller, "CRM_Connector"); }
        }

        /// <summary>A queue call rings on the agent: the ACD tab's hand-over of GROUPCALL_NOTIFY.</summary>
        public void RingQueueCall(int callId, string caller)
        {
            ACDTabController acd = FormMain.controller.ACDTab_Controller;
            acd.Current_ACD_AgentStatus = new AgentStatus() { AgentState = AgentStatuses.Ringing, Direction = "I", OtherParty = caller, CallerNumber = caller, AgentExtension = "2001", PhoneExtension = "2001", Name = "Alice" };
            acd.Current_State = "Ringing In (ACD)";
            acd.OnIncommingCall(new csGroupCallNotify() { CallID = callId, CallerNumber = caller, GroupName = "Sales", GroupNumber = "3001", CSTACallID = "csta-" + callId, AgentExtension = "2001" }, "Ringing In (ACD)");
        }

        public UControl_CallStatus CallCard { get { return Form.uControl_ACD1.uControl_CallStatus1; } }

        /// <summary>When CRM_SHOTS names a folder (tries by hand), saves a screenshot of the screen there.</summary>
        public static void Shot(string name)
        {
            string dir = Environment.GetEnvironmentVariable("CRM_SHOTS");
            if (string.IsNullOrEmpty(dir)) return;
            Ui.Run(() => Application.DoEvents());
            System.Diagnostics.Process.Start("import", "-window root " + Path.Combine(dir, name + ".png")).WaitForExit();
        }

        public static WebPage_Popup[] Popups()
        {
            return Ui.Run(() => Application.OpenForms.OfType<WebPage_Popup>().Where(f => f.Visible).ToArray());
        }

        public void Dispose()
        {
            Connector.StopQueue();
            foreach (WebPage_Popup popup in Popups())
            {
                Ui.Run(() => popup.Close());
            }
            Ui.Run(() => Form.Dispose());
            FreshService.Stop();
            if (settingsBefore != null) File.WriteAllText(settingsFile, settingsBefore);
            else File.Delete(settingsFile);
        }
    }
}
