/*
 * Drives the CRM caller lookup from a queue call that the ACD tab hands over, and checks only the
 * call card and the lookup queries on the local FreshService host. The pop-up windows are turned
 * off for this. Each call test builds its panel through OpenOnTheCallCard. The last test calls the
 * FreshService controller directly with a long list of number variants.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using FreshService;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowDockDesktopApp.Tab_CRM.FreshService;
using Xunit;

namespace RainbowDock.Tests.CRM
{
    /// <summary>Caller lookup branches, from the ACD tab's hand-over of a queue call (the found caller runs end to end in CrmOnAcdCallTests).</summary>
    public class CallerLookupTests
    {
        private static CrmPanel OpenOnTheCallCard()
        {
            var panel = new CrmPanel();
            // With both display options off, no helpdesk window should open during these tests;
            // the single mask is saved as the lookup mask list.
            panel.Configure(s => { s.CRM_DisplayForm = false; s.CRM_DisplayOnHangup = false; }, "0#### ######");
            // The CRM tab is hidden and the ACD tab shown, because the call card checked below
            // sits on the ACD tab.
            Ui.Run(() => { panel.Form.uControl_CRM1.Hide(); panel.Form.uControl_ACD1.Show(); });
            panel.Connector.StartQueue();
            return panel;
        }

        [Fact]
        public void QueueCall_FromAnUnknownNumber_KeepsTheAcdLines()
        {
            using (CrmPanel panel = OpenOnTheCallCard())
            {
                panel.RingQueueCall(102, "+441632960099");
                UControl_CallStatus card = panel.CallCard;
                // Waiting for the query first makes sure the lookup has finished before the
                // fallback lines are read.
                Assert.True(Ui.Until(() => panel.FreshService.Queries.Any(q => q.Contains("+441632960099"))));
                Assert.True(Ui.Until(() => card.lbl_Line02.Text == "+441632960099"), "line 2: " + Ui.Run(() => card.lbl_Line02.Text));
                Assert.Equal("Unknown", Ui.Run(() => card.lbl_Line01.Text));
                Assert.Equal("Sales", Ui.Run(() => card.lbl_Line03.Text));
                Assert.False(Ui.Run(() => Reflect.Field<PictureBox>(card, "pb_Copy").Visible));
            }
        }

        [Fact]
        public void QueueCall_FromANumberTwoCustomersShare_ShowsTheFirstMatch()
        {
            using (CrmPanel panel = OpenOnTheCallCard())
            {
                panel.RingQueueCall(103, "+441632960004");
                UControl_CallStatus card = panel.CallCard;
                Assert.True(Ui.Until(() => card.lbl_Line01.Text == "Dan Dale"), "line 1: " + Ui.Run(() => card.lbl_Line01.Text));
                Assert.True(Ui.Run(() => Reflect.Field<PictureBox>(card, "pb_Copy").Visible));
            }
        }

        [Fact]
        public void ManyNumberVariants_AreSplitIntoSeveralSearches_AndTheFirstOneStillFinds()
        {
            var host = new FreshServiceHost();
            host.Start(CrmPanel.BaseUrl + "/", System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "freshservice.json"), FreshServiceHost.DefaultApiKey);
            try
            {
                // Alice Archer's number first, then more variants than one search may carry.
                var numbers = new ArrayList(new[] { "+441632960001" }.Concat(Enumerable.Range(10, 20).Select(i => "+4416329601" + i)).ToArray());
                var freshService = new FreshService_Controller();
                freshService.Load_FreshService(FreshServiceHost.DefaultApiKey, CrmPanel.BaseUrl + "/", "/api/v2/requesters?query=[QUERY]");

                ArrayList found = freshService.SearchContact_FreshService(numbers);

                Assert.True(host.Queries.Count > 1);
                Assert.Equal(new[] { "Alice Archer" }, found.Cast<vContactInfo>().Select(c => c.Fullname).ToArray());
            }
            finally { host.Stop(); }
        }
    }
}
