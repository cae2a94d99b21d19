/*
 * Holds the connection details for two apps, the dock and the ACD, each as an AppID, AppSecret and
 * Hostname triple. The constructors leave nothing null: two fresh RainbowAppInfo objects whose
 * strings all start empty, so callers can read the fields without null checks.
 */
namespace JsonMessagesRainbow
{
    using System;
    using LogApp;

    [Serializable]
    public class RainbowAppInfo_Responce
    {
        public RainbowAppInfo appInfo_Dock { get; set; }
        public RainbowAppInfo appInfo_ACD { get; set; }

        public RainbowAppInfo_Responce()
        {
            try
            {
                this.appInfo_Dock = new RainbowAppInfo();
                this.appInfo_ACD = new RainbowAppInfo();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
    }


    [Serializable]
    public class RainbowAppInfo
    {
        public string AppID { get; set; }
        public string AppSecret { get; set; }
        public string Hostname { get; set; }


        public RainbowAppInfo()
        {
            try
            {
                this.AppID = string.Empty;
                this.AppSecret = string.Empty;
                this.Hostname = string.Empty;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

    }
}
