namespace RainbowDockDesktopApp.Main_Data
{
    #region Using Directives.
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using RainbowDockDesktopApp.DockClasses;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Windows.Forms;
    #endregion
    /// <summary>
    /// When Rainbow Dock is updating Auto Update application downloads the zip files from the server and delete the all files from Physical Directory.
    /// but when we delete the physical application directory the appConfig file lost. but json file and xml files are not lost because they are not in physical Directory.
    /// 
    /// This class is used to Retain all history Configuration in temp Files.
    /// </summary>
    public class AppConfigsRetainer
    {
        /// <summary>
        /// Call this method to create temp files of all configs, incase the backup failed we can get all previous History from theose temp files.
        /// </summary>
        public static void Create_All_Temp_Configs()
        {
            try
            {
                AppConfigsRetainer.Create_Temp_AppConfig();

                AppConfigsRetainer.Create_Temp_JsonFile(Tab_Settings.Additional_Configs.getPath_TabCRM_Settings_Config());
                AppConfigsRetainer.Create_Temp_XML_File(Tab_Settings.Additional_Configs.getPath_FreshService_Config());
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Call this method to restore all temp files of configs.
        /// </summary>
        public static void Retain_All_Configs_From_TempFiles()
        {
            try
            {
                AppConfigsRetainer.Get_Temp_AppConfig();

                AppConfigsRetainer.Get_Apply_Temp_JsonFile(Tab_Settings.Additional_Configs.getPath_TabCRM_Settings_Config());
                AppConfigsRetainer.Get_Apply_Temp_XML_File(Tab_Settings.Additional_Configs.getPath_FreshService_Config());
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Main AppConfig File.
        /// </summary>
        private static void Create_Temp_AppConfig()
        {
            try
            {
                string FilePath_AppConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;

                string FilePath_AppConfigTemp = FilePath_AppConfig + ".tmp";

                File.Copy(FilePath_AppConfig, FilePath_AppConfigTemp, true);

                LogApp.Log4Net.WriteLog("Config Retainer: Temp appconfig file created. File: [ " + FilePath_AppConfig + " ]", LogApp.LogType.ERROR);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Main AppConfig File.
        /// </summary>
        private static void Get_Temp_AppConfig()
        {
            try
            {
                string FilePath_AppConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;

                string FilePath_AppConfigTemp = FilePath_AppConfig + ".tmp";

                if (File.Exists(FilePath_AppConfigTemp))
                {
                    try
                    {
                        KeyValueConfigurationCollection _elements = ConfigSaveClass.GetAllKeys(FilePath_AppConfigTemp);
                        foreach (KeyValueConfigurationElement _element in _elements)
                        {
                            try
                            {
                                ConfigSaveClass.UpdateSetting(_element.Key, _element.Value);
                            }
                            catch (Exception ex)
                            {
                                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                            }
                        }
                        // Each UpdateSetting saves the whole file, and Mono writes an empty value
                        // without its value attribute (read back as a missing key); the plain XML
                        // writes after all of them leave every value in place.
                        foreach (KeyValueConfigurationElement _element in _elements)
                        {
                            try
                            {
                                ConfigSaveClass.SaveSetting(_element.Key, _element.Value);
                            }
                            catch (Exception ex)
                            {
                                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                    }

                    File.Delete(FilePath_AppConfigTemp);
                    LogApp.Log4Net.WriteLog("Config Retainer: appconfig file retained. File: [ " + FilePath_AppConfig + " ]", LogApp.LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// The config files, which are not in the AppConfig, but in the directory, outside in physical directory, i.e edit_plug.json, which user can edit to change settings, 
        /// this copy that settings in temp files when rainbow Dock start update process, 
        /// when Dock expected to finish updating these settings will be retained from temp files.
        /// </summary>
        private static void Create_Temp_JsonFile(string FilePath_Json)
        {
            try
            {
                string FilePath_JsonConfig = FilePath_Json;
                string FilePath_JsonConfigTemp = FilePath_Json + ".tmp";

                if (File.Exists(FilePath_JsonConfigTemp))
                {
                    File.Delete(FilePath_JsonConfigTemp);
                }

                File.Copy(FilePath_JsonConfig, FilePath_JsonConfigTemp, true);

                LogApp.Log4Net.WriteLog("Config Retainer: Temp Json file created. File: [ " + FilePath_JsonConfigTemp + " ]", LogApp.LogType.ERROR);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// The config files, which are not in the AppConfig, but in the directory, outside in physical directory, i.e edit_plug.json, which user can edit to change settings 
        /// Retain all settings from temp to json configuration file.
        /// </summary>
        private static void Get_Apply_Temp_JsonFile(string Path_Json_File)
        {
            try
            {
                string FilePath_JsonConfig = Path_Json_File.Trim();
                string FilePath_JsonConfigTemp = Path_Json_File.Trim() + ".tmp";

                string JsonContent_OLD = "{}";

                if (File.Exists(FilePath_JsonConfigTemp))
                {
                    JsonContent_OLD = File.ReadAllText(FilePath_JsonConfigTemp);

                    // Get the source plug type, the destination will be replaced by source(from zip file)- if it exist , if source not exist copy from destination to source.
                    // Get property keys from the OLD Saved file contents
                    if (File.Exists(FilePath_JsonConfig))
                    {


                        var NEW_JsonObject = JObject.Parse(File.ReadAllText(FilePath_JsonConfig));

                        var OldJson_Obj = JObject.Parse(JsonContent_OLD);
                        foreach (var OLDSettings in OldJson_Obj.Properties())
                        {
                            // if property name not Exist add it to newly updated file else edit the property value.
#pragma warning disable CS0252 // Possible unintended reference comparison; left hand side needs cast
                            if (NEW_JsonObject[OLDSettings.Name] == null)
                            {
                                NEW_JsonObject.Add(OLDSettings.Name, OLDSettings.Value);
                            }
                            else
                            {
                                NEW_JsonObject[OLDSettings.Name] = OLDSettings.Value;
                            }
#pragma warning restore CS0252 // Possible unintended reference comparison; left hand side needs cast
                        }

                        // Finally Save File
                        string output = JsonConvert.SerializeObject(NEW_JsonObject, Newtonsoft.Json.Formatting.Indented);
                        if (!File.Exists(FilePath_JsonConfig))
                        {
                            File.Create(FilePath_JsonConfig);
                        }

                        using (StreamWriter sw = new StreamWriter(FilePath_JsonConfig))
                        {
                            sw.Write(output);
                        }

                        // Delete TEMP files
                        if (File.Exists(FilePath_JsonConfigTemp))
                        {
                            File.Delete(FilePath_JsonConfigTemp);
                        }

                        LogApp.Log4Net.WriteLog("Config Retainer: Json config file retained. File: [ " + FilePath_JsonConfig + " ]", LogApp.LogType.ERROR);
                    }
                    else
                    {
                        File.Copy(FilePath_JsonConfigTemp, FilePath_JsonConfig, true);
                    }
                }
                else
                {
                    LogApp.Log4Net.WriteLog("Config Retainer: Temp Json config file not found. File: [ " + FilePath_JsonConfigTemp + " ]", LogApp.LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Same instruction as Json files.
        /// </summary>
        private static void Create_Temp_XML_File(string FilePath_XML)
        {
            try
            {
                string FilePath_XMLConfig = FilePath_XML;
                string FilePath_XMLConfig_Temp = FilePath_XML + ".tmp";

                if (File.Exists(FilePath_XMLConfig_Temp))
                {
                    File.Delete(FilePath_XMLConfig_Temp);
                }

                File.Copy(FilePath_XMLConfig, FilePath_XMLConfig_Temp, true);

                LogApp.Log4Net.WriteLog("Config Retainer: Temp XML config file created. File: [ " + FilePath_XMLConfig_Temp + " ]", LogApp.LogType.ERROR);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Same instruction as Json files.
        /// </summary>
        private static void Get_Apply_Temp_XML_File(string Path_XML)
        {
            try
            {
                string FilePath_XMLConfig = Path_XML.Trim();
                string FilePath_XMLConfig_Temp = Path_XML.Trim() + ".tmp";

                if (File.Exists(FilePath_XMLConfig_Temp))
                {
                    try
                    {
                        foreach (KeyValueConfigurationElement _element in ConfigSaveClass.GetAllKeys(FilePath_XMLConfig_Temp))
                        {
                            try
                            {
                                ConfigSaveClass.SaveSetting(FilePath_XMLConfig, _element.Key, _element.Value);
                            }
                            catch (Exception ex)
                            {
                                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                    }

                    if (File.Exists(FilePath_XMLConfig_Temp))
                    {
                        File.Delete(FilePath_XMLConfig_Temp);
                    }

                    LogApp.Log4Net.WriteLog("Config Retainer: XML config file retained. File: [ " + FilePath_XMLConfig + " ]", LogApp.LogType.ERROR);

                }
                else
                {
                    LogApp.Log4Net.WriteLog("Config Retainer: Temp XML config file not found. File: [ " + FilePath_XMLConfig_Temp + " ]", LogApp.LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
    }
}
