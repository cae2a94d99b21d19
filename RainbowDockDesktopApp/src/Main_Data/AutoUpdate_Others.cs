/*
 * Rewrites an update file location so that its file name sits inside a subfolder,
 * Version_IntermediaryUpdate or Version_TestUpdate. Each public method parses the input as a Uri
 * to get the file name. It joins folder and name with '/' for web addresses or with the platform
 * separator for file URIs, hands that to ReplaceLastFileName, and lowercases the whole result. Any
 * failure is logged and yields an empty string.
 */
namespace RainbowDockDesktopApp.Main_Data
{
    #region Using Directives.
    using System;
    using System.IO;
    #endregion

    public class AutoUpdate_Others
    {
        public static string Append_ReceiveIntermediaryUpdates_Path(string FullFilePath)
        {
            string converted_url = string.Empty;
            try
            {
                // A relative or malformed path throws here, so the method logs and returns
                // string.Empty instead of a path.
                Uri uri2 = new Uri(FullFilePath);
                string filename = Path.GetFileName(uri2.LocalPath);
                string ReceiveIntermediaryUpdates_Path = "Version_IntermediaryUpdate/" + filename;
                // IsFile is true for file-scheme URIs, including plain local paths such as
                // C:\Dock\App.msi, which need the platform separator rather than '/'.
                if (uri2.IsFile)
                {
                    ReceiveIntermediaryUpdates_Path = "Version_IntermediaryUpdate" + Path.DirectorySeparatorChar + filename;
                }
                // Example: a location ending .../Dock/App.msi becomes
                // .../dock/version_intermediaryupdate/app.msi; ToLower also changes the host and
                // every earlier folder.
                converted_url = ReplaceLastFileName(FullFilePath, filename, ReceiveIntermediaryUpdates_Path).ToLower();
                LogApp.Log4Net.WriteLog("Dock AutoUpdate Path: set to: IntermediaryUpdateVersion [ True ] .", LogApp.LogType.SUCCESS);
                LogApp.Log4Net.WriteLog("Dock AutoUpdate Path: Hardcoded Changed: From [ " + FullFilePath + " ] To [ " + converted_url + " ]", LogApp.LogType.SUCCESS);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return converted_url;
        }

        public static string Append_TestFolderinPath(string FullFilePath)
        {
            string converted_url = string.Empty;
            try
            {
                Uri uri2 = new Uri(FullFilePath);
                string filename = Path.GetFileName(uri2.LocalPath);
                string testFolderPath = "Version_TestUpdate/" + filename;
                if (uri2.IsFile)
                {
                    testFolderPath = "Version_TestUpdate" + Path.DirectorySeparatorChar + filename;
                }
                converted_url = ReplaceLastFileName(FullFilePath, filename, testFolderPath).ToLower();
                LogApp.Log4Net.WriteLog("Dock AutoUpdate Path: set to: TestUpdatedVersion [ True ] .", LogApp.LogType.SUCCESS);
                LogApp.Log4Net.WriteLog("Dock AutoUpdate Path: Hardcoded Changed: From [ " + FullFilePath + " ] To [ " + converted_url + " ]", LogApp.LogType.SUCCESS);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return converted_url;
        }

        /// <summary>
        /// Replaces only the last occurrence of filename, so a folder of the same name earlier in
        /// the path stays as it is; a path without it is returned unchanged.
        /// </summary>
        private static string ReplaceLastFileName(string FullFilePath, string filename, string newPath)
        {
            // Ordinal search matches the exact characters, so a name that differs only in letter
            // case is not found and the input comes back unchanged.
            int filenameIndex = FullFilePath.LastIndexOf(filename, StringComparison.Ordinal);
            return filenameIndex >= 0 ? FullFilePath.Substring(0, filenameIndex) + newPath + FullFilePath.Substring(filenameIndex + filename.Length) : FullFilePath;
        }
    }
}
