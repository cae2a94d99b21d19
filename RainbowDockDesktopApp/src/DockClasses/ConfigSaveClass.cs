/*
 * Reads and writes the appSettings section of an application configuration file. ConfigPath finds
 * the executable's config file, and falls back to the executable path plus ".config" if the
 * configuration system throws. The two SaveSetting overloads load the file as raw XML, use
 * FindAddElement to update an existing add entry or append a new one, then save the file.
 * UpdateSetting instead goes through ConfigurationManager and refreshes the cached section.
 * GetAllKeys copies every two-attribute child into a collection. Every method logs its failures
 * and none of them rethrows, so callers never see an exception.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Xml;

namespace RainbowDockDesktopApp.DockClasses
{
    public static class ConfigSaveClass
    {
        // The panel saves from its UI thread and from the login thread: one load-change-save at a
        // time, or a save that loads before another one writes puts the other's value back.
        private static readonly object FileLock = new object();

        /// <summary>
        /// Resolved again on every read, so SaveSetting evaluates it once to load and once to save.
        /// </summary>
        public static string ConfigPath
        {
            get
            {
                try
                {
                    return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                }
                // Reached only when OpenExeConfiguration throws; for example, an executable
                // Dock.exe gives Dock.exe.config beside it.
                return Application.ExecutablePath + ".config";
            }
        }

        /// <summary>
        /// Edits the file as plain XML, so any cached ConfigurationManager.AppSettings values stay
        /// stale until that section is refreshed or the process restarts.
        /// </summary>
        public static void SaveSetting(string key, string value)
        {
            lock (FileLock)
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(ConfigPath);

                // The "//appSettings" path matches the first appSettings element anywhere in the
                // document, not only directly under the root.
                XmlNode node = xml.SelectSingleNode("//appSettings");
                if (node == null)
                {
                    // This throw is caught by the outer handler and only logged, so a file without
                    // the section is left unchanged.
                    throw new InvalidOperationException("appSettings section not found in config file.");
                }
                try
                {
                    // Only the first add element whose key matches exactly (case-sensitive) is
                    // updated; a new key is appended at the end of the section.
                    XmlElement element = FindAddElement(node, key);
                    if (element != null)
                    {
                        element.SetAttribute("value", value);
                    }
                    else
                    {
                        element = xml.CreateElement("add");
                        element.SetAttribute("key", key);
                        element.SetAttribute("value", value);
                        node.AppendChild(element);
                    }
                    xml.Save(ConfigPath);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                }
            }
            catch (Exception ex2)
            {
                LogApp.Log4Net.WriteLog(ex2.ToString(), LogApp.LogType.Error);
            }
        }
        /// <summary>
        /// Needs the key to exist already: for a missing key the indexer yields null, the
        /// assignment throws, the exception is logged and nothing is saved.
        /// </summary>
        public static void UpdateSetting(string key, string value)
        {
            try
            {
                System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings[key].Value = value;
                configuration.Save();
                // Makes the next ConfigurationManager.AppSettings read reload this section from
                // disk.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex) {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Same steps as the other SaveSetting overload, but against whatever file path the caller
        /// passes instead of ConfigPath.
        /// </summary>
        public static void SaveSetting(string File_Path,string key, string value)
        {
            lock (FileLock)
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(File_Path);

                XmlNode node = xml.SelectSingleNode("//appSettings");
                if (node == null)
                {
                    throw new InvalidOperationException("appSettings section not found in config file.");
                }
                try
                {
                    XmlElement element = FindAddElement(node, key);
                    if (element != null)
                    {
                        element.SetAttribute("value", value);
                    }
                    else
                    {
                        element = xml.CreateElement("add");
                        element.SetAttribute("key", key);
                        element.SetAttribute("value", value);
                        node.AppendChild(element);
                    }
                    xml.Save(File_Path);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                }
            }
            catch (Exception ex2)
            {
                LogApp.Log4Net.WriteLog(ex2.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Scans only direct children, and skips comments and text because the cast gives null for
        /// non-elements; returns null when nothing matches, which callers treat as "append".
        /// </summary>
        private static XmlElement FindAddElement(XmlNode node, string key)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element != null && element.Name == "add" && element.GetAttribute("key") == key)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null only when the file loads but has no appSettings section; if loading fails,
        /// the exception is logged and an empty collection is returned.
        /// </summary>
        public static KeyValueConfigurationCollection GetAllKeys(string path)
        {
            KeyValueConfigurationCollection collection = new KeyValueConfigurationCollection();
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(path);

                XmlNode node = xml.SelectSingleNode("//appSettings");
                if (node == null)
                {
                    return null;
                }
                try
                {
                    XmlNodeList nodelist = node.ChildNodes;
                    LogApp.Log4Net.WriteLog("Listnode Found in AppSettings : " + nodelist.Count, LogApp.LogType.Error);
                    foreach (XmlNode eachnode in nodelist)
                    {
                        try
                        {
                            // Attributes are taken by position, not by name: for example, <add
                            // value="x" key="k"/> yields key "x". A comment node has null
                            // Attributes, so it throws, is logged, and the loop goes on.
                            if (eachnode.Attributes.Count == 2)
                            {
                                string key = eachnode.Attributes[0].Value;
                                string value = eachnode.Attributes[1].Value;
                                var el = new KeyValueConfigurationElement(key, value);
                                collection.Add(el);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                        }
                    }
                } catch (Exception ex2)
                {
                    LogApp.Log4Net.WriteLog(ex2.ToString(), LogApp.LogType.Error);
                }
               
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
           return collection;
        }
    }
}
