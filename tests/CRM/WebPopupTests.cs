using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using JsonMessages;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Tab_CRM;
using Xunit;
using WebView2 = Microsoft.Web.WebView2.WinForms.WebView2;

namespace RainbowDock.Tests.CRM
{
    /// <summary>The helpdesk page pops up on the call states the display settings name.</summary>
    public class WebPopupTests
    {
        private static csTelephonyEvent Call(string caller, string cstaCallId, CSTAAgentStates state)
        {
            return new csTelephonyEvent() { AgentExtension = "2001", PhoneExtension = "2001", CallerNumber = caller, CSTACallID = cstaCallId, PrimaryCallID = cstaCallId, CSTAState = state };
        }

        private static string Shown(WebPage_Popup popup)
        {
            return Ui.Run(() => Reflect.Field<WebView2>(popup, "webView21").Source.ToString());
        }

        [Fact]
        public void PrivateCall_PopsTheNewTicketPageOnRinging_AndANewWindowOnHangUp_TheLinkReloadsIt()
        {
            using (CrmPanel panel = new CrmPanel())
            {
                // Ringing: New Ticket in one reused window; hang-up: New Ticket in a new window each time.
                panel.Configure(s =>
                {
                    s.CRM_DisplayForm = true; s.CRM_DisplayForm_CallStatus = DropdownValues.CallStatus_Ringing.ToString();
                    s.CRM_DisplayForm_Type = DropdownValues.Form_NewTicket.ToString(); s.CRM_DisplayForm_IsOpenMultiple = DropdownValues.FormOpen_Single.ToString();
                    s.CRM_DisplayOnHangup = true; s.CRM_DisplayOnHangup_Type = DropdownValues.Form_NewTicket.ToString();
                    s.CRM_DisplayOnHangup_IsOpenMultiple = DropdownValues.FormOpen_Multiple.ToString();
                });
                panel.Connector.StartQueue();
                string ticketPage = CrmPanel.BaseUrl + "/a/tickets/new";

                // A private call while the agent is unavailable: the ACD tab hands its telephony events on.
                panel.Connector.PassEventToCRM(Call("+441632960001", "csta-p1", CSTAAgentStates.Ringing), "Unavailable");
                Assert.True(Ui.Until(() => CrmPanel.Popups().Length == 1));
                WebPage_Popup ringing = CrmPanel.Popups()[0];
                Assert.Equal("RainbowDock - Ticket", Ui.Run(() => ringing.Text));
                Assert.Equal(ticketPage, Shown(ringing));
                using (var page = (HttpWebResponse)WebRequest.Create(ticketPage).GetResponse())
                {
                    Assert.Equal(HttpStatusCode.OK, page.StatusCode);
                }

                // Connected pops nothing (the form is set for ringing); hang-up opens a second window.
                panel.Connector.PassEventToCRM(Call("+441632960001", "csta-p1", CSTAAgentStates.Established), "Unavailable");
                panel.Connector.PassEventToCRM(Call("+441632960001", "csta-p1", CSTAAgentStates.Held), "Unavailable");
                Assert.True(Ui.Until(() => CrmPanel.Popups().Length == 2));
                WebPage_Popup hangup = CrmPanel.Popups().First(p => p != ringing);
                Assert.Equal(ticketPage, Shown(hangup));

                // The next call rings into the same reused window.
                panel.Connector.PassEventToCRM(Call("+441632960002", "csta-p2", CSTAAgentStates.Ringing), "Unavailable");
                Assert.True(Ui.Until(() => panel.FreshService.Queries.ToArray().Any(q => q.Contains("+441632960002"))));
                Assert.False(Ui.Until(() => CrmPanel.Popups().Length != 2, 1500));

                // the link reloads the page.
                Ui.Run(() => Reflect.Field<WebView2>(ringing, "webView21").Source = new System.Uri("about:blank"));
                Ui.Run(() => typeof(WebPage_Popup).GetMethod("lbl_NavigationLink_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ringing, new object[] { null, null }));
                Assert.Equal(ticketPage, Shown(ringing));
            }
        }
    }
}
