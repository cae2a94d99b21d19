/*
 * Loads one string from the embedded lang_ resource set named after the selected language, logging
 * any exception and returning empty.
 */
namespace RainbowDockDesktopApp.Lang_Files
{
    public class ResourceFilesHelper
    {
        public string GetString_Resource_MultiLingual(string _StrName)
        {
            string ResStr = string.Empty;
            try
            {
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(FormMain.controller.mainSettings.Selected_Language);
                // The base name comes from the culture's name, so "fr" gives
                // RainbowDockDesktopApp.Lang_Files.lang_fr. A missing set makes GetString throw,
                // and that exception is logged below.
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(string.Concat("RainbowDockDesktopApp.Lang_Files.lang_", cultureInfo), System.Reflection.Assembly.GetExecutingAssembly());
                ResStr = rm.GetString(_StrName);
            }
            catch (System.Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return ResStr;
        }
    }
}
