/*
 * Builds the path of a Configs folder beside the running executable and of two files inside it,
 * and reads one setting from the appSettings of an XML config file. Every method catches any
 * exception, logs it through LogApp and returns what it has built so far, so callers get a path or
 * an empty string rather than an exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using LogApp;

namespace RainbowDockDesktopApp.Tab_Settings
{
    public class Additional_Configs
    {
        /// <summary>
        /// For an executable in C:\App this gives C:\App\Configs and creates that folder if it is
        /// absent. If the creation throws, the path is still returned. If getting the executable's
        /// folder throws, an empty string is returned.
        /// </summary>
        public static string getPath_ConfigFolder()
        {
            string strFileName = "";
            try
            {
                string strAssemblyPath_ = Directory.GetParent(Application.ExecutablePath).ToString();
                char x = Path.DirectorySeparatorChar;
                strFileName = strAssemblyPath_ + x + "Configs";
                // The CRM settings and FreshService.config are written here, so the folder must exist.
                Directory.CreateDirectory(strFileName);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.normal);
            }

            return strFileName;
        }

        public static string getPath_TabCRM_Settings_Config()
        {
            string strFileName = "";
            try
            {
                string strAssemblyPath_ = getPath_ConfigFolder();
                char x = Path.DirectorySeparatorChar;
                strFileName = strAssemblyPath_ + x + "TabCRM_Settings.json";
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.normal);
            }

            return strFileName;
        }

        public static string getPath_FreshService_Config()
        {
            string strFileName = "";
            try
            {
                string strAssemblyPath_ = getPath_ConfigFolder();
                char x = Path.DirectorySeparatorChar;
                strFileName = strAssemblyPath_ + x + "FreshService.config";
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.normal);
            }

            return strFileName;
        }

        /// <summary>
        /// Returns the value attribute of the first add element whose key attribute equals key. For
        /// example, &lt;appSettings&gt;&lt;add key="Url" value="x"/&gt;&lt;/appSettings&gt; with
        /// key "Url" gives "x". Because the inner XPath starts with //, it searches the whole
        /// document, not only below appSettings, although an appSettings element must still exist.
        /// A missing file, element or attribute is logged and gives an empty string.
        /// </summary>
        public static string GetOtherConfigValue(string FileWithPath, string key)
        {
            string nStr = string.Empty;

            try
            {
                var cMap = new XmlDocument();
                cMap.Load(FileWithPath);
                nStr = cMap.SelectSingleNode("//appSettings").SelectSingleNode("//add[@key='" + key + "']").Attributes["value"].Value;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogType.normal);
            }
            return nStr;
        }
    }
}
