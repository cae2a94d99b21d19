/*
 * Reads the first command-line argument to pick one of three startups. An installer launch adds
 * missing fonts and ends the process. An auto-update launch sets the auto-login flag and restores
 * settings from temp files, then continues into the normal start, which shows FormMain through
 * SingleInstanceController.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;
using Microsoft.VisualBasic.ApplicationServices;
using RainbowDockDesktopApp.DockClasses;
using LogApp;

namespace RainbowDockDesktopApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {

                // Runs first because every branch, including the outer catch, writes to the log.
                Constants.initLogs();
                 
                // Only args[0] is checked, trimmed, lower-cased and matched as a substring, so "
                // InstallerCalled" or "/installercalled=1" both take this branch.
                if (args != null && args.Length > 0 && args[0].Trim().ToLower().Contains("installercalled"))
                {
                    Log4Net.WriteLog("Application Started by installer", LogType.Info);

                    Log4Net.WriteLog("Received Arguments Count: [ " + (args.Length) + " ]. " + ("args[0]: [ installercalled ] "), LogType.Info);

                    FontAwesomeData.FontsHelper.InstallMissingFonts();

                    Application.Exit();

                    // Ends the process with exit code 0 before any window is created.
                    System.Environment.Exit(0); 
                    
                }
                else
                {

                    if (args != null && args.Length > 0 && args[0].Trim().ToLower().Contains("autoupdate"))
                    {
                        try
                        {
                            Log4Net.WriteLog("Application Started by AUTOUpdate.exe", LogType.Info);

                            Log4Net.WriteLog("Received Arguments Count: " + (args.Length), LogType.Info);

                            // Set before FormMain is constructed below.
                            RainbowDockDesktopApp.Main_Data.AutoLoginHandlerClass.IsAutoLogin_AfterUpdate = true;

                            AppConfigsRetainer.Retain_All_Configs_From_TempFiles();
                        }
                        catch (Exception ex)
                        {
                            // A failed restore is only logged, and startup still opens the window.
                            Log4Net.WriteLog(ex.ToString(), LogType.Error);
                        }
                    } 

                    
                    // Both calls must come before any window exists, because
                    // SetCompatibleTextRenderingDefault throws after one is created.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    SingleInstanceController.Run(new FormMain(), new StartupNextInstanceEventHandler(StartupNextInstanceEventHandler));
                 
                    
                }
                 
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }
        
        public static void StartupNextInstanceEventHandler(object sender, StartupNextInstanceEventArgs e)
        {
            // Runs in this (first) instance; the second start has handed its arguments over and ended.
            Log4Net.WriteLog("Application started again, handed over: [ " + string.Join(" ", e.CommandLine) + " ]", LogType.Info);
        }
    }
}
