using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace RainbowDock.Tests.Support
{
    /// <summary>
    /// The panel keeps its settings in the config file that ConfigurationManager reads (here the test
    /// assembly's). Every test that builds a panel starts from that file as the run found it, so what
    /// one test saved (a user, a language) cannot leak into the next.
    /// </summary>
    public static class PanelState
    {
        private static string pristine;

        public static string ConfigFile { get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; } }

        public static void Reset()
        {
            if (pristine == null) pristine = File.ReadAllText(ConfigFile);
            else File.WriteAllText(ConfigFile, pristine);
            File.Delete(ConfigFile + ".tmp");
            ReloadConfig();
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
