/*
 * Runs the real AutoUpdate.exe under mono on a temporary layout. The Updates folder holds the
 * updater and two libraries, a newer settings file, a zip, a nested plugin file and a shell script
 * named as the panel executable; the install folder holds an older settings file. The test then
 * checks that the updater copied its folder over the install, overwrote the settings, left out the
 * .zip and kept the nested path. It also checks that the panel executable was started from the
 * install folder with the argument AUTOUpdate.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace RainbowDock.Tests.Updater
{
    public class UpdaterCopyTests
    {
        [Fact]
        public void Updater_CopiesItsFolderOverTheInstall_SkipsZip_AndRestartsThePanel()
        {
            string root = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
            string update = Path.Combine(root, "Updates");
            string install = Path.Combine(root, "install");
            // Creating the nested path also creates Updates.
            Directory.CreateDirectory(Path.Combine(update, "plugins", "x"));
            Directory.CreateDirectory(install);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The updater and the two libraries copied with it come from the test's output folder.
            foreach (string f in new[] { "AutoUpdate.exe", "LogApp.dll", "log4net.dll" })
                File.Copy(Path.Combine(bin, f), Path.Combine(update, f));
            File.WriteAllText(Path.Combine(update, "settings.txt"), "new");
            File.WriteAllText(Path.Combine(update, "RainbowDock.zip"), "zip");
            File.WriteAllText(Path.Combine(update, "plugins", "x", "a.dll"), "nested");
            // The older file that the copy must overwrite.
            File.WriteAllText(Path.Combine(install, "settings.txt"), "old");
            // The new panel in the update: a script that records how it was started.
            string marker = Path.Combine(root, "restarted.txt");
            // The script writes the path it was run as ($0) and its arguments to the marker file.
            File.WriteAllText(Path.Combine(update, "RainbowDock.exe"), "#!/bin/sh\necho \"$0 $@\" > '" + marker + "'\n");
            Process.Start("chmod", "+x '" + Path.Combine(update, "RainbowDock.exe") + "'").WaitForExit();

            // The install folder is the updater's only argument.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(update, "AutoUpdate.exe") + "\" \"" + install + "\"")
            { UseShellExecute = false, WorkingDirectory = root };
            using (Process p = Process.Start(start))
                Assert.True(p.WaitForExit(90000), "the updater did not exit");

            Assert.Equal("new", File.ReadAllText(Path.Combine(install, "settings.txt")));
            Assert.False(File.Exists(Path.Combine(install, "RainbowDock.zip")));
            Assert.Equal("nested", File.ReadAllText(Path.Combine(install, "plugins", "x", "a.dll")));
            // The restart may finish after the updater exits, so the marker is polled for up to 50
            // × 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) System.Threading.Thread.Sleep(100);
            // $0 must be the install copy of the script, which proves the copy ran, followed by
            // the argument AUTOUpdate.
            Assert.Equal(Path.Combine(install, "RainbowDock.exe") + " AUTOUpdate", File.ReadAllText(marker).Trim());
            Directory.Delete(root, true);
        }
    }
}
