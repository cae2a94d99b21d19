using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using RainbowDockDesktopApp.DockClasses;

namespace RainbowDock.Tests.Support
{
    /// <summary>
    /// The panel keeps its settings in the config file that ConfigurationManager reads (here the test
    /// assembly's). Every test that builds a panel starts from the settings the program ships
    /// (RainbowDock.exe.config beside the tests), so what one test saved (a user, a language) cannot
    /// leak into the next.
    /// </summary>
    public static class PanelState
    {
        public static string ConfigFile { get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; } }

        private static string firstSeen;

        /// <summary>
        /// The lock ConfigSaveClass takes for each save: the tests hold it while they read or rewrite
        /// the file, since Mono refuses a write while the file is open for reading in the process
        /// (the save then fails, and may leave the file empty).
        /// </summary>
        private static object SaveLock
        {
            get { return typeof(ConfigSaveClass).GetField("FileLock", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
        }

        public static void Reset()
        {
            lock (SaveLock)
            {
                // a late write of an earlier test's panel may have left the file half written
                if (firstSeen == null) firstSeen = File.ReadAllText(ConfigFile);
                else File.WriteAllText(ConfigFile, firstSeen);
                var shipped = new XmlDocument();
                shipped.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RainbowDock.exe.config"));
                var config = new XmlDocument();
                config.Load(ConfigFile);
                foreach (string section in new[] { "appSettings", "userSettings" })
                {
                    XmlNode now = config.DocumentElement.SelectSingleNode(section);
                    now.ParentNode.ReplaceChild(config.ImportNode(shipped.DocumentElement.SelectSingleNode(section), true), now);
                }
                config.Save(ConfigFile);
            }
            File.Delete(ConfigFile + ".tmp");
            ReloadConfig();
            // earlier tests' disposed forms are finalized now, while the X display is still open
            // (Mono's double-buffer finalizer fails once the display is gone at the end of the run)
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// A value as the panel saved it in its config file (or in the given one) now, as
        /// ConfigurationManager caches it; the file is read again while another thread or process
        /// of the panel is writing it (the read sees no keys then).
        /// </summary>
        public static string Saved(string key, string file = null)
        {
            KeyValueConfigurationElement saved = null;
            SpinWait.SpinUntil(() => { lock (SaveLock) saved = ConfigSaveClass.GetAllKeys(file ?? ConfigSaveClass.ConfigPath)?[key]; return saved != null; }, 5000);
            return saved?.Value;
        }

        /// <summary>
        /// Makes ConfigurationManager read the config file again, as a new process does (Mono's
        /// RefreshSection keeps the loaded file, so its cached configuration is dropped too).
        /// </summary>
        public static void ReloadConfig()
        {
            ConfigurationManager.RefreshSection("appSettings");
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            FieldInfo cfg = system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic);
            if (cfg != null) cfg.SetValue(system, null);
        }
    }
}
