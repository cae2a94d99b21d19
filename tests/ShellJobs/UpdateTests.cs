/*
 * Drives the panel's update flow end to end against UpdateServer. In the first test a newer
 * version is offered at login and accepted; the test then waits until the unpacked executable
 * writes started.txt somewhere under Updates, and checks its first argument, the .tmp copy of the
 * config and the hidden panel. The second test starts from the settings page: the same version
 * gives the up-to-date message, a zip served as text/html gives the refusal message and leaves no
 * files, and three bytes that are no zip are downloaded but bring the panel back. Each test
 * deletes Updates itself so the next one starts clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using Xunit;

namespace RainbowDock.Tests.ShellJobs
{
    public class UpdateTests
    {
        /// <summary>
        /// The download folder, resolved beside the running executable.
        /// </summary>
        private static readonly string Updates = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Updates");

        [Fact]
        public void AfterLogin_ANewerVersion_IsAskedDownloadedUnzippedAndHandedToAutoUpdate()
        {
            using (var web = new UpdateServer())
            using (var panel = new Panel())
            {
                // Removing a leftover .tmp file lets the later File.Exists check prove this run
                // wrote it.
                File.Delete(PanelState.ConfigFile + ".tmp");
                panel.Login();
                string question = Panel.AnswerBox(DialogResult.Yes);
                // The panel fills the [VERSION] placeholder of MsgStr020 with the server's
                // Version, here 9.9.0.0.
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr020").Replace("[VERSION]", "9.9.0.0"), question);

                string started = null;
                // The assignment inside the lambda keeps the found path. Polling happens on the
                // test thread every 100 ms for up to 20 s, because the download and unzip run
                // asynchronously.
                Assert.True(SpinUntil(() => (started = Directory.Exists(Updates) ? Directory.GetFiles(Updates, "started.txt", SearchOption.AllDirectories).FirstOrDefault() : null) != null, 20000));
                string[] args = File.ReadAllText(started).Split('|');
                // The executable joins its arguments with '|', so args[0] is the folder the panel
                // hands over as the install location.
                Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath), args[0]);
                Assert.True(File.Exists(PanelState.ConfigFile + ".tmp"));
                // The panel hides its form once it hands off to the updater.
                Assert.False(Ui.Run(() => panel.Form.Visible)); // the updater takes over from here
                Assert.True(Ui.Until(() => !Application.OpenForms.OfType<AutoUpdateFrm>().Any(), 5000));
                // Removing the folder and the .tmp file keeps them from leaking into the other
                // test's checks.
                Directory.Delete(Updates, true);
                File.Delete(PanelState.ConfigFile + ".tmp");
            }
        }

        [Fact]
        public void CheckUpdatesInSettings_SaysUpToDate_AndRejectsAFileThatIsNoZip()
        {
            // With the server reporting the panel assembly's own version, no update is offered.
            using (var web = new UpdateServer { Version = typeof(FormMain).Assembly.GetName().Version.ToString() })
            using (var panel = new Panel())
            {
                panel.Login(); // same version: no question at login
                Panel.Click(panel.Form, "lbl_Settings_MenuImg_Click");
                Panel.Click(panel.Form.uControl_Settings1, "lbl_CheckUpdates_Click");
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr019"), Panel.AnswerBox(DialogResult.OK));

                // The server reads its fields on each request, so these changes apply to the next
                // check without a restart.
                web.Version = "9.9.0.0";
                // A zip labelled text/html must be refused, which MsgStr018 reports.
                web.ZipContentType = "text/html";
                // The next click waits until the settings control's isChecking flag is false, so
                // it is not made while the previous check is still marked as running.
                Assert.True(Ui.Until(() => !Reflect.Field<bool>(panel.Form.uControl_Settings1, "isChecking"), 5000));
                Panel.Click(panel.Form.uControl_Settings1, "lbl_CheckUpdates_Click");
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr020").Replace("[VERSION]", "9.9.0.0"), Panel.AnswerBox(DialogResult.Yes));
                Assert.Equal(ResourceStrings.GetStr_FromResources("MsgStr018"), Panel.AnswerBox(DialogResult.OK));
                Assert.True(Ui.Until(() => panel.Form.Visible, 5000));
                Assert.True(Ui.Until(() => !Application.OpenForms.OfType<AutoUpdateFrm>().Any(), 5000));
                // Passes when Updates is missing or holds no files, so the refused download left
                // nothing behind.
                Assert.False(Directory.Exists(Updates) && Directory.GetFiles(Updates, "*", SearchOption.AllDirectories).Any());

                // a download that is no zip at all: no update, and the panel comes back
                web.ZipContentType = "application/zip";
                // Three bytes under the right content type pass the type check but cannot be
                // unzipped.
                web.Zip = new byte[] { 1, 2, 3 };
                Assert.True(Ui.Until(() => !Reflect.Field<bool>(panel.Form.uControl_Settings1, "isChecking"), 5000));
                Panel.Click(panel.Form.uControl_Settings1, "lbl_CheckUpdates_Click");
                Panel.AnswerBox(DialogResult.Yes);
                // The .zip file reaching Updates shows the download was written before unpacking
                // failed.
                Assert.True(SpinUntil(() => Directory.Exists(Updates) && Directory.GetFiles(Updates, "*.zip", SearchOption.AllDirectories).Any(), 20000));
                Assert.True(Ui.Until(() => !Application.OpenForms.OfType<AutoUpdateFrm>().Any(), 10000));
                // The panel form must become visible again after the failed update.
                Assert.True(Ui.Until(() => panel.Form.Visible, 5000));
                Directory.Delete(Updates, true);
            }
        }

        private static bool SpinUntil(Func<bool> condition, int timeoutMs)
        {
            // The sleep inside the predicate makes each poll wait 100 ms instead of spinning. The
            // condition runs on the calling thread, not on the UI thread as Ui.Until does.
            return System.Threading.SpinWait.SpinUntil(() => { System.Threading.Thread.Sleep(100); return condition(); }, timeoutMs);
        }
    }
}
