using System.Configuration;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.DockClasses;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;
using Xunit;

namespace RainbowDock.Tests.ShellJobs
{
    public class MenuTests
    {
        [Fact]
        public void MenuStripAndAppsPopup_SwitchPages_SaveTheApp_AndGateUnlicensedTabs()
        {
            using (var panel = new Panel())
            {
                panel.Login();
                FormMain form = panel.Form;
                var popup = panel.Field<ContextMenuCustom_Main_Menu_UC>("m_popedContainerFor_Menu_Apps");

                Panel.Click(form, "lbl_Settings_MenuImg_Click");
                Assert.True(Ui.Run(() => form.uControl_Settings1.Visible && !form.uControl_Home1.Visible));
                Assert.Equal(Tabs.Settings, FormMain.controller.mainSettings.CurrentTab);

                // the dock server grants nothing: CRM from the apps popup shows the licence error
                Ui.Run(() => form.GetType().GetMethod("lbl_Menu_Apps_MouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
                // The MouseDown handler is invoked directly with a left-button event. The popup is
                // then waited for, for up to 3 s, rather than checked at once.
                Assert.True(Ui.Until(() => popup.Visible, 3000));
                // Row_Click receives the row's label as the sender, which is the only thing that
                // tells the CRM, ACD and Logout rows apart in these calls.
                Ui.Run(() => popup.GetType().GetMethod("Row_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(popup, new object[] { Reflect.Field<Label>(popup, "lbl_CRM"), System.EventArgs.Empty }));
                // Choosing a row closes the popup again.
                Assert.False(Ui.Run(() => popup.Visible));
                Assert.True(Ui.Run(() => form.uControl_LicenseError1.Visible && !form.uControl_CRM1.Visible && !form.uControl_Settings1.Visible));
                Assert.Equal("CRM", PanelState.Saved("SelectedApp"));

                Panel.Click(form, "lbl_HomeMenuImg_Click");
                Assert.True(Ui.Run(() => form.uControl_Home1.Visible && !form.uControl_LicenseError1.Visible));

                // the app tile opens the saved app again; ACD from the popup is gated the same way
                Panel.Click(form.uControl_Menu1, "lbl_Menu_Text_Click");
                // The tile reopens CRM, which was saved at the CRM step, so the licence error page
                // comes back.
                Assert.True(Ui.Run(() => form.uControl_LicenseError1.Visible));
                // The popup is not opened again here: Row_Click is called directly on the hidden
                // popup.
                Ui.Run(() => popup.GetType().GetMethod("Row_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(popup, new object[] { Reflect.Field<Label>(popup, "lbl_ACD"), System.EventArgs.Empty }));
                Assert.True(Ui.Run(() => form.uControl_LicenseError1.Visible && !form.uControl_ACD_Login1.Visible));
                Assert.Equal("ACD", PanelState.Saved("SelectedApp"));

                // Logout from the popup: back to the login page
                Ui.Run(() => popup.GetType().GetMethod("Row_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(popup, new object[] { Reflect.Field<Label>(popup, "lbl_Logout"), System.EventArgs.Empty }));
                // Logout also hides the menu strip, not just the Home page.
                Assert.True(Ui.Run(() => form.uControl_LoginMain1.Visible && !form.tLP_Menu.Visible));
                Assert.Equal(Tabs.DockLogin, FormMain.controller.mainSettings.CurrentTab);
            }
        }
    }
}
