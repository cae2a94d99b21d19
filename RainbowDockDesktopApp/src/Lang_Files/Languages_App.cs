/*
 * Sets the default culture and UI culture for threads from a culture name, such as the constants
 * below, and logs either the change or the exception.
 */
using System;

namespace RainbowDockDesktopApp.Lang_Files
{
    public static class Languages_App
    {
        public const String English = "en-GB";
        public const String German = "de-DE";
        public const String Spanish = "es-ES";
        public const String French = "fr-FR";


        public static void ApplayLanguage(string _Language)
        {
            //Build the new culture
            try
            {
                // A null or unknown name throws here, before either default changes, so a failure
                // leaves both cultures as they were.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo(_Language);
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo(_Language);

                LogApp.Log4Net.WriteLog("Language Applied: [ " + _Language + " ]", LogApp.LogType.INFO);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
    }
}
