/*
 * Holds the application-wide settings. The constructor sets defaults and then overwrites them from
 * the app configuration. LicenseHandler_WebSocketClass reads the server addresses, ports and
 * username from these settings, and writes UserID_Main after a login response.
 */
using JsonMessagesRainbow;
using LogApp;
using RainbowDockDesktopApp.RainbowAccountHandler;
using RainbowDockDesktopApp.RandomClasses;
using System;
using System.Collections;
using System.Configuration;

namespace RainbowDockDesktopApp.Main_Data
{
  public class MainSettings
  {
    public Hashtable AllUsersSettings = new Hashtable();
    public LicenseType_Rbw LicTypeRbw;
    public bool Enable_RainbowSDKLogs;
    public bool UpdateAutomatically;
    public bool TestUpdatedVersion;
    public bool ReceiveIntermediaryUpdates;
    public bool DockServerSecureWS_Primary;
    public bool DockServerSecureWS_Secondary;
    public bool CRMTab_Licensed;
    public Login_Response ServerSettingsResponce;
    public string DockApplication;
    public string SelectedApp;
    public RandomClasses.Tabs CurrentTab;
    public int UserID_Main;
    public string Username_Main;
    public string Password_Main;
    public string Selected_Language;
    public int RainbowTimeout;
    public string DockServerAddress_Primary;
    public string DockServerPort_Primary;
    public string DockServerAddress_Secondary;
    public string DockServerPort_Secondary;
    public MainSettings()
    {
      this.DockApplication = "Rainbow";
      this.SelectedApp = "ACD";
      this.CurrentTab = RandomClasses.Tabs.Home;
      // Stays -1 until a login response supplies the real ID.
      this.UserID_Main = -1;
      this.Username_Main = string.Empty;
      this.Password_Main = string.Empty;
      this.Selected_Language = "en-GB";
      this.RainbowTimeout = 2000;
      this.DockServerAddress_Primary = "127.0.0.1";
      this.DockServerPort_Primary = "5300";
      this.DockServerAddress_Secondary = "127.0.0.1";
      this.DockServerPort_Secondary = "5300";
      // The defaults above remain in place for every value the configuration fails to supply.
      try
      {
        this.Load_AppConfig_Main();
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    private void Load_AppConfig_Main()
    {
      try
      {
        // The keys are read in order inside one try. A missing string key makes ToString throw on
        // null, which ends loading: the fields before it keep config values and the later ones
        // keep defaults. A missing boolean key gives false, but text other than true or false
        // throws.
        this.DockServerAddress_Primary = ConfigurationManager.AppSettings["DockServerAddress_Primary"].ToString().Trim();
        this.DockServerPort_Primary = ConfigurationManager.AppSettings["DockServerPort_Primary"].ToString().Trim();
        this.DockServerSecureWS_Primary = Convert.ToBoolean(ConfigurationManager.AppSettings["DockServerSecureWS_Primary"]);
        this.DockServerAddress_Secondary = ConfigurationManager.AppSettings["DockServerAddress_Secondary"].ToString().Trim();
        this.DockServerPort_Secondary = ConfigurationManager.AppSettings["DockServerPort_Secondary"].ToString().Trim();
        this.DockServerSecureWS_Secondary = Convert.ToBoolean(ConfigurationManager.AppSettings["DockServerSecureWS_Secondary"]);
        this.SelectedApp = ConfigurationManager.AppSettings["SelectedApp"].ToString().Trim();
        this.Selected_Language = ConfigurationManager.AppSettings["Selected_Language"].ToString().Trim();
        this.Username_Main = ConfigurationManager.AppSettings["Username_Main"].ToString().Trim();
        LicCryptography licCryptography = new LicCryptography();
        string input = ConfigurationManager.AppSettings["Password_Main"].ToString().Trim();
        // The decrypted text is used unless it equals "Invalid Key,False", in which case the raw
        // config text is kept as the password.
        string str = licCryptography.DecryptOrder(input);
        if(str != "Invalid Key,False")
          input = str;
        this.Password_Main = input;
        // A value that is not an integer throws here, which stops loading before the boolean
        // options below.
        this.RainbowTimeout = Convert.ToInt32(ConfigurationManager.AppSettings["RainbowTimeout"].ToString().Trim());
        this.Enable_RainbowSDKLogs = Convert.ToBoolean(ConfigurationManager.AppSettings["Enable_RainbowSDKLogs"]);
        this.UpdateAutomatically = Convert.ToBoolean(ConfigurationManager.AppSettings["UpdateAutomatically"]);
        this.TestUpdatedVersion = Convert.ToBoolean(ConfigurationManager.AppSettings["TestUpdatedVersion"]);
        this.ReceiveIntermediaryUpdates = Convert.ToBoolean(ConfigurationManager.AppSettings["ReceiveIntermediaryUpdates"]);
        this.DockApplication = ConfigurationManager.AppSettings["DockApplication"].ToString().Trim();
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
  }
}
