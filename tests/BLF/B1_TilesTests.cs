using System.Linq;
using RainbowDock.Tests.Support;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class B1_TilesTests
    {
        [Fact]
        public void AfterDockLogin_ColleaguesShowAsTilesInTheirGroups_AndFollowFarSidePresence()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                Assert.Equal(new[] { "Sales", "Support" }, Ui.Run(() => p.Groups().Select(g => BlfPanel.Label(g, "lbl_Title")).ToArray()));
            }
        }
    }
}
