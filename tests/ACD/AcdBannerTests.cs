/*
 * Checks that dropping the signed-in user's connection shows the panel's message banner with the
 * reconnecting text, and that restoring it hides the banner and the agent is logged in again.
 */
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    /// <summary>The reconnect banner over the panel while the agent's Rainbow session is lost.</summary>
    public class AcdBannerTests
    {
        [Fact]
        public void RainbowConnectionLost_ShowsTheReconnectBanner_UntilTheAgentIsBackOnTheServer()
        {
            using (var s = new AcdSession())
            {
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");

                FarSide.DropConnection("alice@example.com");
                Label banner = null;
                // The banner field is fetched inside the polled condition, so the wait also covers
                // it not existing yet.
                Assert.True(Ui.Until(() => (banner = Reflect.Field<Label>(s.Form, "messageBanner")) != null && banner.Visible, 20000), "no banner");
                Assert.Equal("Reconnecting to rainbow.", Ui.Run(() => banner.Text));

                FarSide.RestoreConnection("alice@example.com");
                Assert.True(Ui.Until(() => !banner.Visible, 40000), "banner still shown");
                Assert.True(s.WaitLoggedIn(), "agent not back");
            }
        }
    }
}
