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
                Uri uri2 = new Uri(FullFilePath);
                string filename = Path.GetFileName(uri2.LocalPath);
                string ReceiveIntermediaryUpdates_Path = "Version_IntermediaryUpdate/" + filename;
                if (uri2.IsFile)
                {
                    ReceiveIntermediaryUpdates_Path = "Version_IntermediaryUpdate" + Path.DirectorySeparatorChar + filename;
                }
                int filenameIndex = FullFilePath.LastIndexOf(filename, StringComparison.Ordinal);
                converted_url = (filenameIndex >= 0 ? FullFilePath.Substring(0, filenameIndex) + ReceiveIntermediaryUpdates_Path + FullFilePath.Substring(filenameIndex + filename.Length) : FullFilePath).ToLower();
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
                int filenameIndex = FullFilePath.LastIndexOf(filename, StringComparison.Ordinal);
                converted_url = (filenameIndex >= 0 ? FullFilePath.Substring(0, filenameIndex) + testFolderPath + FullFilePath.Substring(filenameIndex + filename.Length) : FullFilePath).ToLower();
                LogApp.Log4Net.WriteLog("Dock AutoUpdate Path: set to: TestUpdatedVersion [ True ] .", LogApp.LogType.SUCCESS);
                LogApp.Log4Net.WriteLog("Dock AutoUpdate Path: Hardcoded Changed: From [ " + FullFilePath + " ] To [ " + converted_url + " ]", LogApp.LogType.SUCCESS);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return converted_url;
        }
    }
}
