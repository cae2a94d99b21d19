using RainbowDock.Tests.Support;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    public class AcdLoginTests
    {
        [Fact]
        public void AgentLogin_Manual_ShowsTheAgentPanel()
        {
            using (var s = new AcdSession())
            {
                s.GrantAcdLicence();
                Assert.True(Ui.Until(() => s.LoginForm.Visible));
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in");
            }
        }
    }
}
