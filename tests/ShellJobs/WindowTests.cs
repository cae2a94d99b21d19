/*
 * Checks the main form's tray and window behaviour by invoking its private handlers through
 * reflection on the UI thread. Closing the window only hides it, a left tray click or Preferences
 * shows it again, and a right click leaves it hidden. Exit is checked in a separately compiled
 * host process run under mono, because it ends the whole process. Without user32, the docking
 * helper must not find the client, must log a failure and leave the form usable, yet a process
 * named like the client is still detected. A second test checks that an overlay covers the panel
 * while a dialog is open and that the message banner control is reused.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.DockClasses;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using Xunit;

namespace RainbowDock.Tests.ShellJobs
{
    public class WindowTests
    {
        [Fact]
        public void Tray_CloseButtonHides_LeftClickAndPreferencesBringThePanelBack()
        {
            using (var panel = new Panel(startServer: false))
            {
                FormMain form = panel.Form;
                // Closing leaves the form neither visible nor disposed, and isClosing_OnExit stays
                // false. That flag is what separates this path from the tray Exit.
                Ui.Run(() => form.Close()); // the window's close button
                Assert.False(Ui.Run(() => form.Visible || form.IsDisposed));
                Assert.False(FormMain.isClosing_OnExit);

                // The handler is private, so it is found by reflection. It gets a null sender and
                // a single left click.
                Ui.Run(() => form.GetType().GetMethod("notifyIcon1_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
                Assert.True(Ui.Run(() => form.Visible));

                Ui.Run(() => form.Hide());
                // The tray menu's Preferences handler also shows a hidden form.
                Panel.Click(form, "menuItem_Preferences_Click");
                Assert.True(Ui.Run(() => form.Visible));
                // a right click is left to the tray menu
                Ui.Run(() => form.Hide());
                // Same handler, right button: the form must stay hidden.
                Ui.Run(() => form.GetType().GetMethod("notifyIcon1_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) }));
                Assert.False(Ui.Run(() => form.Visible));
            }
        }

        [Fact]
        public void TrayExit_EndsTheProgramWithCodeZero()
        {
            // Exit ends the process (Environment.Exit), so it runs in a small host process of its own
            // that shows the panel as Program.Main does and clicks the tray Exit.
            const string source = @"using System; using System.Reflection; using System.Windows.Forms;
class H { [STAThread] static void Main() {
  var f = new RainbowDockDesktopApp.FormMain();
  var t = new Timer { Interval = 2000 };
  t.Tick += (s, e) => { t.Stop(); Console.WriteLine(""exit clicked"");
    typeof(RainbowDockDesktopApp.FormMain).GetMethod(""menuItem_Exit_Click"", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
    Console.WriteLine(""not ended""); };
  t.Start(); Application.Run(f); Console.WriteLine(""not ended""); } }";
            // The host goes into Panel.BinDir beside the panel executable, so at run time it loads
            // the referenced panel assembly from its own folder.
            string exe = Path.Combine(Panel.BinDir, "ShellJobs-ExitHost.exe");
            // Referencing the panel executable lets the source compile against FormMain.
            var options = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", Path.Combine(Panel.BinDir, "RainbowDock.exe") }) { GenerateExecutable = true, OutputAssembly = exe };
            var built = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options, source);
            Assert.False(built.Errors.HasErrors);
            // The host gets the panel's config file under its own name, so ConfigurationManager in
            // the host reads the panel's settings.
            File.Copy(Path.Combine(Panel.BinDir, "RainbowDock.exe.config"), exe + ".config", true);
            try
            {
                // Standard output is redirected so the test can see which of the host's lines were
                // printed.
                var psi = new ProcessStartInfo("mono", Path.GetFileName(exe)) { WorkingDirectory = Panel.BinDir, UseShellExecute = false, RedirectStandardOutput = true };
                // MONO_IOMAP=all has Mono ignore differences in case and path separators when it
                // resolves file paths.
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process host = Process.Start(psi))
                {
                    // After 30 s a host that is still running is killed, so it does not outlive
                    // the test.
                    bool ended = host.WaitForExit(30000);
                    if (!ended) host.Kill();
                    Assert.True(ended);
                    Assert.Equal(0, host.ExitCode);
                    // Only "exit clicked" may appear. Neither "not ended" line, after the Invoke
                    // or after Application.Run, is reached, so the process ended inside the Exit
                    // handler with code 0.
                    Assert.Equal("exit clicked", host.StandardOutput.ReadToEnd().Trim());
                }
            }
            finally { File.Delete(exe); File.Delete(exe + ".config"); }
        }

        [Fact]
        public void Docking_WithoutUser32_PanelStartsLogsOnceAndStaysUsable_AndTheClientProcessIsFound()
        {
            using (var panel = new Panel(startServer: false))
            {
                FormMain form = panel.Form;
                // The form's docking helper, read from its private objhelper field.
                var helper = panel.Field<DockingHelper>("objhelper");
                Assert.NotNull(helper);
                Assert.False(helper.isRainbowFound);
                // isFailureLogged is already true once the form has started.
                Assert.True(Reflect.Field<bool>(helper, "isFailureLogged"));
                // usable: the one-second checker and a resize run without fault, the width clamp holds
                Ui.Run(() => form.GetType().GetMethod("timer_RainbowChecker_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { this, EventArgs.Empty }));
                int width = Ui.Run(() => form.Width);
                Ui.Run(() => form.Width = width + 100);
                // Widening by 100 must be undone by the form's width clamp, so the width stays at
                // its old value.
                Assert.Equal(width, Ui.Run(() => form.Width));
                Assert.True(Ui.Run(() => form.uControl_LoginMain1.Visible));
            }

            // a stand-in process with the client's name
            string dir = Path.Combine(Path.GetTempPath(), "so-rainbow-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The copy carries exactly the name in DockingHelper.RainbowProcessName with no
            // extension, so the running process reports that name.
            string exe = Path.Combine(dir, DockingHelper.RainbowProcessName);
            // A copy of /bin/sleep started with "30" lives long enough for both checks.
            File.Copy("/bin/sleep", exe);
            // Marks the copy as executable before it is started.
            Process.Start("chmod", "+x " + exe).WaitForExit();
            using (Process client = Process.Start(exe, "30"))
            {
                try
                {
                    // Both the static check and a new helper's instance check must see the
                    // process.
                    Assert.True(DockingHelper.isRainBowRunning_OnlyExe());
                    Assert.True(new DockingHelper().isRainBowRunning());
                }
                finally { client.Kill(); client.WaitForExit(); }
            }
            // The folder is deleted only after the process has been killed and waited for, so its
            // file is no longer in use.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Overlay_CoversThePanelWhileADialogIsOpen_AndTheReconnectBannerShowsAndCloses()
        {
            using (var panel = new Panel(startServer: false))
            {
                FormMain form = panel.Form;
                string title = ResourceStrings.GetStr_FromResources("MsgStr021_Title");
                // BeginInvoke only posts the call, so the test thread does not wait for it to
                // return while the dialog is open, as Ui.Run would.
                form.BeginInvoke((MethodInvoker)(() => FormMain.controller.Show_MsgShowForm(title, "Enterprise", ResourceStrings.GetStr_FromResources("MsgStr021"))));
                Assert.True(Ui.Until(() => Application.OpenForms.OfType<MsgShowForm>().Any(f => f.Visible), 5000));
                var overlay = panel.Field<FormOpacity>("Opacityform");
                // The overlay must be shown, be owned by the panel and have exactly the panel's
                // bounds.
                Assert.True(Ui.Run(() => overlay.Visible && overlay.Bounds == form.Bounds && overlay.Owner == form));

                // the overlay follows the panel
                Ui.Run(() => form.Height = form.Height - 40);
                // After the panel shrinks by 40 pixels, the overlay's bounds must match it again.
                Assert.Equal(Ui.Run(() => form.Bounds), Ui.Run(() => overlay.Bounds));

                MsgShowForm dialog = Application.OpenForms.OfType<MsgShowForm>().First();
                Panel.Click(dialog, "btn_Close_Click");
                // Closing the dialog disposes the overlay rather than hiding it.
                Assert.True(Ui.Until(() => overlay.IsDisposed && !Application.OpenForms.OfType<MsgShowForm>().Any(), 5000));
                // The form's isOpacity_formOpened flag must be false again.
                Assert.False(panel.Field<bool>("isOpacity_formOpened"));

                // the reconnect banner, as the ACD connection calls it
                form.ShowMessageBanner("");
                var banner = panel.Field<Label>("messageBanner");
                // An empty argument still gives a visible banner docked at the top with non-empty
                // text.
                Assert.True(Ui.Run(() => banner.Visible && banner.Dock == DockStyle.Top && banner.Text.Length > 0));
                form.CloseMessageBanner();
                Assert.False(Ui.Run(() => banner.Visible));
                form.ShowMessageBanner("");
                // A second show must reuse the same Label instance instead of creating another.
                Assert.Same(banner, panel.Field<Label>("messageBanner"));
                Assert.True(Ui.Run(() => banner.Visible));
                // Closing the banner leaves the form as the test found it.
                form.CloseMessageBanner();
            }
        }
    }
}
