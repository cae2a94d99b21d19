/*
 * Runs a queue call through a full ACD session with the CRM set up from scratch. It checks the
 * customer shown on the call card and the ticket page popped when the call connects. The
 * FreshService host and the CRM settings file are set up before the session and put back in the
 * finally block, whatever the outcome. The CRM URL, key and mask are saved on the UI thread before
 * the agent logs in.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.ACD;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_CRM;
using Xunit;

namespace RainbowDock.Tests.CRM
{
    /// <summary>Caller lookup and the helpdesk pop-up end to end: a queue call from the contact-centre server stand-in to a signed-in agent.</summary>
    public class CrmOnAcdCallTests
    {
        [Fact]
        public void QueueCall_ToTheAgent_ShowsTheCustomerOnTheCallCard_AndPopsTheTicketPageWhenConnected()
        {
            var freshService = new FreshService.FreshServiceHost();
            freshService.Start(CrmPanel.BaseUrl + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "freshservice.json"), FreshService.FreshServiceHost.DefaultApiKey);
            string settingsFile = RainbowDockDesktopApp.Tab_Settings.Additional_Configs.getPath_TabCRM_Settings_Config();
            // The file's prior contents are kept so the finally block can write them back; null
            // means there was no file, and it is deleted again afterwards.
            string settingsBefore = File.Exists(settingsFile) ? File.ReadAllText(settingsFile) : null;
            File.Delete(settingsFile); // a fresh install: the CRM settings start from their defaults
            try
            {
                using (var session = new AcdSession())
                {
                    // Behind the licence: ACD and CRM granted by the test, then the user opens the CRM tab.
                    session.GrantAcdLicence();
                    // Both CRM flags are set on the licence the session already holds, so the CRM
                    // tab's own check lets it open.
                    session.Controller.mainSettings.ServerSettingsResponce.LicenseResponseObj.CRMActivated = true;
                    session.Controller.mainSettings.ServerSettingsResponce.LicenseResponseObj.IsCRMAvailable = true;
                    Ui.Run(() => session.Controller.ShowTab_UserControl(Tabs.CRM));
                    CRMTabController crm = session.Controller.CRMTab_Controller;
                    Ui.Run(() =>
                    {
                        crm.Save_CRM_Json(CrmPanel.BaseUrl, FreshService.FreshServiceHost.DefaultApiKey);
                        crm.Save_LookupMasks(new System.Collections.ArrayList { "0#### ######" });
                    });
                    // Shot saves a screenshot only when CRM_SHOTS names a folder; otherwise it
                    // returns at once.
                    CrmPanel.Shot("crm-1-tab");

                    Ui.Run(() => session.Controller.ShowTab_UserControl(Tabs.ACD));
                    session.AgentLogin("2001", "agent2001");
                    Assert.True(session.WaitLoggedIn(), "agent login");

                    session.Server.RingCall("2001", "3001", "+441632960003");
                    var card = session.Panel.uControl_CallStatus1;
                    // The displayed name comes from the FreshService lookup on the caller number,
                    // so this wait also covers the search round-trip.
                    Assert.True(Ui.Until(() => card.lbl_Line01.Text == "Carol Clark"), "line 1: " + Ui.Run(() => card.lbl_Line01.Text));
                    Assert.Equal("+441632960003", Ui.Run(() => card.lbl_Line02.Text));
                    Assert.True(Ui.Run(() => Reflect.Field<PictureBox>(card, "pb_Copy").Visible));
                    CrmPanel.Shot("crm-2-ringing");

                    // The default display settings pop the new-ticket page when the call is connected.
                    session.Server.ConnectCall("2001");
                    Assert.True(Ui.Until(() => CrmPanel.Popups().Length == 1), "no popup");
                    WebPage_Popup popup = CrmPanel.Popups()[0];
                    // The popup's WebView2 source must be the new-ticket path on the same base URL
                    // the CRM was saved with.
                    Assert.Equal(CrmPanel.BaseUrl + "/a/tickets/new", Ui.Run(() => Reflect.Field<Microsoft.Web.WebView2.WinForms.WebView2>(popup, "webView21").Source.ToString()));
                    CrmPanel.Shot("crm-3-connected");
                    // Closing the popup before hanging up leaves no open window behind for a later
                    // count of popups.
                    Ui.Run(() => popup.Close());

                    session.Server.HangUp("2001");
                }
            }
            finally
            {
                freshService.Stop();
                if (settingsBefore != null) File.WriteAllText(settingsFile, settingsBefore);
                else File.Delete(settingsFile);
            }
        }
    }
}
