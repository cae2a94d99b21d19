/*
 * Points NLog at a configuration file in the application's Logs\RainbowSDKLogs folder and routes
 * the Rainbow SDK's logging through it. SetPaths builds that folder from the executable's
 * directory, creating it when missing, and InitLogsWithNLog loads the XML file found there.
 */
using System;
using System.IO;

using NLog;
using NLog.Config;
using NLog.Extensions.Logging;

using Rainbow;

namespace RainbowDockDesktopApp.RandomClasses
{
    public class Logging_RainbowSdk
    {
        static string logFolderPath = "";
        static string logConfigFilePath = "NLogConfiguration.xml";

        private static void SetPaths()
        {
            try
            {
                // If this step fails, logConfigFilePath keeps its relative default, which resolves
                // against the current directory.
                logFolderPath = Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).ToString();
                logFolderPath += @"\Logs";

                logFolderPath += @"\RainbowSDKLogs\";
                if (!Directory.Exists(logFolderPath))
                {
                    Directory.CreateDirectory(logFolderPath);
                }

                logConfigFilePath = logFolderPath + @"NLogConfiguration.xml";
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Returns true only when the file exists and NLog reports the configuration as
        /// initialized. It then becomes NLog's global configuration, and the SDK's LogFactory gets
        /// an NLog-backed factory. A missing file, a failed parse or a failed initialization leaves
        /// logging as it was and returns false.
        /// </summary>
        public static bool InitLogsWithNLog()
        {
            try
            {
                SetPaths();

                if (File.Exists(logConfigFilePath))
                {
                    XmlLoggingConfiguration xmlContent = XmlLoggingConfiguration.CreateFromXmlString(File.ReadAllText(logConfigFilePath, System.Text.Encoding.UTF8));
                    if (xmlContent.InitializeSucceeded == true)
                    {
                        LogManager.Configuration = xmlContent;
                        Rainbow.LogFactory.Set(new NLogLoggerFactory());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return false;
        }
    }
}
