/*
 * Checks the panel's first screen with no dock server and no login: each test resets the saved
 * panel state, creates and shows a FormMain on the UI thread, reads its private controls by
 * reflection and disposes the form in a finally block, also on the UI thread.
 */
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using Xunit;

namespace RainbowDock.Tests.Shell
{
    public class StartTests
    {
        [Fact]
        public void Panel_StartsOnTheLoginPage_WithTextsFromTheLanguageFile()
        {
            // Reset runs before the form is built, so the form starts from the reset state and not
            // from settings another test saved.
            PanelState.Reset();
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            try
            {
                var login = Reflect.Field<UControl_LoginMain>(form, "uControl_LoginMain1");
                Assert.True(Ui.Until(() => login.Visible));
                var user = Reflect.Field<UControl_TextBoxLogin>(login, "uControl_TB_Username");
                string hint = ResourceStrings.GetStr_FromResources("UControl_LoginMain_PH_Username");
                // Without this check an empty resource would match an empty text box and the test
                // would pass without proving anything.
                Assert.False(string.IsNullOrEmpty(hint));
                // The hint is shown as the text of the empty username field itself.
                Assert.Equal(hint, Ui.Run(() => user.tb_TextField.Text));
            }
            finally { Ui.Run(() => form.Dispose()); }
        }

        [Fact]
        public void Login_WithEmptyFields_ShowsTheFillTheFieldsMessage()
        {
            PanelState.Reset();
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            try
            {
                var login = Reflect.Field<UControl_LoginMain>(form, "uControl_LoginMain1");
                // The click handler is called directly, with null sender and arguments, while both
                // fields are still empty.
                Ui.Run(() => login.lbl_Login_Click(null, null));
                var error = Reflect.Field<Label>(login, "lbl_Error");
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr013"), Ui.Run(() => error.Text));
                Assert.True(Ui.Run(() => error.Visible));
            }
            finally { Ui.Run(() => form.Dispose()); }
        }
    }
}
