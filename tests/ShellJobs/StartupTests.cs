/*
 * Runs RainbowDock.exe under mono as separate processes started in the test output folder, and
 * judges each run by its exit code, by the shared log file and by the files it writes. Start and
 * Log are helpers for this, and Until polls a condition every 200 ms until it holds or the time
 * limit runs out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace RainbowDock.Tests.ShellJobs
{
    public class StartupTests
    {
        private static Process Start(string args)
        {
            var psi = new ProcessStartInfo("mono", "RainbowDock.exe " + args) { WorkingDirectory = Panel.BinDir, UseShellExecute = false };
            // MONO_IOMAP=all makes Mono resolve file paths regardless of case and slash style.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        private static string Log()
        {
            string file = Path.Combine(Panel.BinDir, "Logs", "RainbowDock Log.txt");
            // A missing log counts as empty, so Split still yields one line and the line counts
            // stay consistent.
            if (!File.Exists(file)) return "";
            // FileShare.ReadWrite lets the test read the log while a running panel still has it
            // open for writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return reader.ReadToEnd();
        }

        private static bool Until(Func<bool> condition, int timeoutMs)
        {
            return System.Threading.SpinWait.SpinUntil(() => { System.Threading.Thread.Sleep(200); return condition(); }, timeoutMs);
        }

        [Fact]
        public void SecondStart_HandsOverToTheRunningPanel_AndEnds()
        {
            string marker = "second-" + Guid.NewGuid().ToString("N");
            // Lines already in the log are counted first, so entries left by earlier runs cannot
            // satisfy the DockLogin wait.
            int before = Log().Split('\n').Length;
            using (Process first = Start(""))
            {
                try
                {
                    Assert.True(Until(() => Log().Split('\n').Skip(before).Any(l => l.Contains("Showing Tab: DockLogin")), 20000));
                    // The second start carries a unique marker as its argument. It must exit with
                    // code 0, and the first panel must log the marker as handed over while it
                    // keeps running.
                    using (Process second = Start(marker))
                    {
                        Assert.True(second.WaitForExit(20000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.True(Until(() => Log().Contains("handed over: [ " + marker), 5000));
                    Assert.False(first.HasExited);
                }
                finally { if (!first.HasExited) first.Kill(); first.WaitForExit(); }
            }
        }

        [Fact]
        public void InstallerCalled_InstallsTheMissingUIFontsShippedBesideTheExe_AndExitsWithoutAWindow()
        {
            Assert.True(File.Exists(Path.Combine(Panel.BinDir, "OpenSans-Regular.ttf")), "the Open Sans files ship beside RainbowDock.exe");
            // A fresh temporary HOME receives the fonts, so they are missing beforehand; it is
            // deleted in finally.
            string home = Path.Combine(Path.GetTempPath(), "so-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            try
            {
                var psi = new ProcessStartInfo("mono", "RainbowDock.exe installercalled") { WorkingDirectory = Panel.BinDir, UseShellExecute = false };
                psi.EnvironmentVariables["HOME"] = home;
                psi.EnvironmentVariables.Remove("DISPLAY"); // a window would need a display: without one it could not start
                using (Process p = Process.Start(psi))
                {
                    Assert.True(p.WaitForExit(20000));
                    Assert.Equal(0, p.ExitCode);
                }
                // The fonts are copied into .fonts under that HOME.
                Assert.True(File.Exists(Path.Combine(home, ".fonts", "OpenSans-Regular.ttf")));
                Assert.True(File.Exists(Path.Combine(home, ".fonts", "OpenSans-SemiBold.ttf")));
            }
            finally { Directory.Delete(home, true); }
        }
    }
}
