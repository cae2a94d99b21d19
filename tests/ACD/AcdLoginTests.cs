using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowStandIn;
using Xunit;

namespace RainbowDock.Tests.ACD
{
    /// <summary>Agent login (click, Enter, auto-login), a wrong password, logout, nomadic routing, the title, the desktop-client rule.</summary>
    public class AcdLoginTests
    {
        [Fact]
        public void AgentLogin_ByClick_ShowsThePanelAndTitle_RoutesToTheOfficePhone_AndLogoutReturnsToTheForm()
        {
            using (var s = new AcdSession())
            {
                s.GrantAcdLicence();
                Assert.True(Ui.Until(() => s.LoginForm.Visible), "ACD login form not shown behind the licence");
                // the office phone needs no extension: its box shows the hint
                Assert.Equal(ResourceStrings.GetStr_FromResources("UControl_ACD_Login_PH_PhysicalExtension"), Ui.Run(() => Reflect.Field<TextBox>(s.LoginForm, "tb_PhysicalExt").Text));
                s.Shot("01-acd-login");

                s.AgentLogin("2001", "agent2001");

                // agent login: the agent panel with the card repainted from the server's state
                Assert.True(s.WaitLoggedIn(), "agent not logged in");
                Assert.True(Ui.Until(() => s.CardStatus == "Unavailable"), "card: " + s.CardStatus);
                Assert.Equal("Alice Adams", s.CardLines[1]);
                // title: the extension the server gave
                Assert.Equal("Rainbow Dock - 2001", Ui.Run(() => s.Form.Text));
                // nomadic routing: "office" device, calls stay on the office phone
                Assert.True(Ui.Until(() => FarSide.NomadicOf("alice@example.com") == "office"), "nomadic: " + FarSide.NomadicOf("alice@example.com"));
                s.Shot("02-logged-in");

                // logout: the button asks first; Yes sends LOGOUT_REQUEST and the server's answer brings back the form
                s.ClickLater(s.Panel, "lbl_LogoutMain_Click");
                Form box = s.MessageBox();
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr012"), AcdSession.MessageText(box));
                Ui.Run(() => box.DialogResult = DialogResult.Yes);
                Assert.True(Ui.Until(() => !s.Acd.RainbowAgent_LoggedIn && s.LoginForm.Visible), "login form not back after logout");
                Assert.True(s.Received("LOGOUT_REQUEST") >= 1);
                Assert.False(s.Server.Agent("2001").IsLoggedIn);
                Assert.Equal("Rainbow Dock", Ui.Run(() => s.Form.Text));

                // and in again: the new session is not torn down by the answers to the old one's logout
                s.AgentLogin("2001", "agent2001");
                Assert.True(s.WaitLoggedIn(), "agent not logged in again");
                System.Threading.Thread.Sleep(1500);
                Assert.True(s.Acd.RainbowAgent_LoggedIn && s.Server.Agent("2001").IsLoggedIn, "second session torn down");

                // the agent password is not saved in plain text, and the next start reads it back
                Assert.NotEqual("agent2001", PanelState.Saved("ACD_Password"));
                PanelState.ReloadConfig();
                s.Acd.Load_AppConfig();
                Assert.Equal("agent2001", s.Acd.ACD_Password);
            }
        }

        [Fact]
        public void AgentLogin_WrongPasswordByEnter_ShowsTheCredentialMessage_ThenTheRightOneLogsIn()
        {
            using (var s = new AcdSession())
            {
                s.GrantAcdLicence();
                Ui.Run(() =>
                {
                    s.LoginForm.tb_Username.Text = "2001";
                    s.LoginForm.tb_Password.Text = "wrong";
                });
                Assert.Equal(Tabs.ACDLogin, s.Controller.mainSettings.CurrentTab);
                s.PressEnter();

                // wrong password: the credential message, the form usable again, no session
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr007"), s.TakeMessageBox());
                Assert.True(Ui.Until(() => s.LoginForm.Visible && s.LoginForm.tb_Username.Enabled));
                Assert.False(s.Acd.RainbowAgent_LoggedIn);
                Assert.False(s.Server.Agent("2001").IsLoggedIn);

                // Enter key: the right password logs in
                Ui.Run(() => s.LoginForm.tb_Password.Text = "agent2001");
                s.PressEnter();
                Assert.True(s.WaitLoggedIn(), "agent not logged in by Enter");
            }
        }

        [Fact]
        public void AgentLogin_Auto_AfterTheDockLogin_WithTheNomadicDevice_RoutesCallsToTheComputer()
        {
            using (var s = new AcdSession())
            {
                s.Acd.ACD_AutoLogin = true;
                s.Acd.ACD_AgentUser_ForAutoConnectionCheck = "alice@example.com";
                s.Acd.ACD_AgentID = "2002";
                s.Acd.ACD_Password = "agent2002";
                s.Acd.AgentDeviceOption = "nomadic";
                s.GrantAcdLicence();

                // auto-login: what MainLogin_Successful runs after the dock login
                s.Acd.AutoLogin();

                Assert.True(s.WaitLoggedIn(), "agent not logged in automatically");
                Assert.True(s.Server.Agent("2002").IsLoggedIn);
                Assert.Equal("Bob Brown", s.CardLines[1]);
                // nomadic routing: the "nomadic" device sends calls to the computer
                Assert.True(Ui.Until(() => FarSide.NomadicOf("alice@example.com") == "computer"), "nomadic: " + FarSide.NomadicOf("alice@example.com"));
            }
        }

        [Fact]
        public void AgentLogin_WithoutTheDesktopClientRunning_IsRefused()
        {
            using (var s = new AcdSession(desktopClientRunning: false))
            {
                // (on a machine where another program named so runs, the rule cannot be seen)
                if (RainbowDockDesktopApp.DockClasses.DockingHelper.isRainBowRunning_OnlyExe()) return;
                s.GrantAcdLicence();
                s.AgentLogin("2001", "agent2001");
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr006"), s.TakeMessageBox());
                Assert.False(s.Acd.RainbowAgent_LoggedIn);
                Assert.Equal(0, s.Received("LOGIN_REQUEST"));
            }
        }
    }
}
