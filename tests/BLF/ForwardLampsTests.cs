/*
 * Checks call forwarding in both directions between the BLF tab and the dock server. A forward
 * Alice sets on the far side must reach her stored settings on the dock server. Settings the dock
 * server pushes for Bob must change his tile lamp, and they must leave Dave's lamp unchanged.
 */
using JsonMessagesRainbow;
using Newtonsoft.Json;
using CallForwardStatus = Rainbow.Model.CallForwardStatus;
using RainbowDock.Tests.Support;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.BLF
{
    public class ForwardLampsTests
    {
        /// <summary>
        /// The forward status is stored as JSON text inside the user setting, so it is serialized
        /// here and deserialized in the check below.
        /// </summary>
        private static void DockRelays(BlfPanel p, string user, bool activated, string number)
        {
            p.Dock.UpdateUserSetting(new Rbw_UserSetting
            {
                Username = user,
                CallForward_Status = JsonConvert.SerializeObject(new CallForwardStatus { Available = true, Activated = activated, PhoneNumber = number })
            });
        }

        [Fact]
        public void OwnForwardGoesUpToTheDockServer_AndRelayedSettingsTurnColleaguesLamps()
        {
            using (var p = new BlfPanel())
            {
                p.Login();
                Assert.True(Ui.Until(() => TilesTests.Lamp(p, "bob@example.com") == "Available"));

                // up: the user's own forward, changed on the far side, is published to the dock server
                FarSide.SetCallForward("alice@example.com", true, "2003");
                Assert.True(Ui.Until(() =>
                {
                    Rbw_UserSetting mine;
                    // TryGetValue keeps the wait polling until Alice's entry exists, rather than
                    // throwing while it is still missing.
                    return p.Dock.Data.AllUsersSettings.TryGetValue("alice@example.com", out mine)
                        && JsonConvert.DeserializeObject<CallForwardStatus>(mine.CallForward_Status).PhoneNumber == "2003";
                }));

                // down: the dock server relays every user's settings, and the lamps follow
                DockRelays(p, "bob@example.com", true, "DONOTDISTURB");
                Assert.True(Ui.Until(() => TilesTests.Lamp(p, "bob@example.com") == "Do Not Disturb"));
                DockRelays(p, "bob@example.com", true, "+441632960003");
                Assert.True(Ui.Until(() => TilesTests.Lamp(p, "bob@example.com") == "Call Forwarding"));
                DockRelays(p, "bob@example.com", false, "");
                Assert.True(Ui.Until(() => TilesTests.Lamp(p, "bob@example.com") == "Available"));
                // Dave's lamp stays Available, which shows that the updates for Bob changed only
                // Bob's tile.
                Assert.Equal("Available", Ui.Run(() => TilesTests.Lamp(p, "dave@example.com")));
            }
        }
    }
}
