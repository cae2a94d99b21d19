using System;
using System.Diagnostics;
using System.IO;
using RainbowDock.Tests.Support;
using RainbowDockDesktopApp;
using RainbowDockDesktopApp.DockClasses;

namespace RainbowDock.Tests.Shell
{
    /// <summary>
    /// RainbowDock.exe run as a user runs it (mono, MONO_IOMAP=all, the test's display), from a copy of
    /// the built program in a folder of its own whose config points at the test's dock server port.
    /// </summary>
    public sealed class InstalledPanel : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "rainbowdock-" + Guid.NewGuid().ToString("N"));
        public string Config { get { return Path.Combine(Folder, "RainbowDock.exe.config"); } }
        private Process process;

        public InstalledPanel()
        {
            string bin = Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath);
            Directory.CreateDirectory(Folder);
            foreach (string f in Directory.GetFiles(bin))
                if (!Path.GetFileName(f).StartsWith("RainbowDock.Tests")) File.Copy(f, Path.Combine(Folder, Path.GetFileName(f)));
            Save("DockServerPort_Primary", LoginPanel.Port.ToString());
            Save("DockServerPort_Secondary", LoginPanel.Port.ToString());
        }

        public void Save(string key, string value) { ConfigSaveClass.SaveSetting(Config, key, value); }

        /// <summary>The value the program has saved; null for a key without a value.</summary>
        public string Saved(string key) { return PanelState.Saved(key, Config); }

        public void Start(string args)
        {
            var start = new ProcessStartInfo("mono", ("RainbowDock.exe " + args).Trim()) { WorkingDirectory = Folder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(start);
        }

        public void Dispose()
        {
            if (process != null)
            {
                if (!process.HasExited) process.Kill();
                process.WaitForExit(5000);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
