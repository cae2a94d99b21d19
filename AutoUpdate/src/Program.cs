/*
 * Drives the whole update in a fixed order: set up logging, open the progress window on its own
 * thread, stop the running application, copy this folder's contents into the install folder named
 * by the first argument, restart the application and exit. The main thread and the window thread
 * share only the static frm2 field, set by StartAutoUpdateFrm and closed by StopAutoUpdateFrm.
 * ExeName is the one image name used both to stop and to restart the application. Each stage
 * catches and logs its own exceptions, so one failing stage does not prevent the later ones.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AutoUpdate
{
    /// <summary>
    /// Main Program
    /// </summary>
    class Program
    {
        /// <summary>
        /// Assigned on the window thread by StartAutoUpdateFrm and null until that thread has built
        /// the form.
        /// </summary>
        public static AutoUpdateFrm2 frm2;

        /// <summary>
        /// Public and writable, read by ProcessKill and startDesktopProcess. It must include the
        /// extension: taskkill and the restart use it as given, while the kill rounds strip the
        /// extension to match process names.
        /// </summary>
        public static string ExeName = "RainbowDock.exe";


        /// <summary>
        /// Init Logging Model
        /// </summary>
        public static void initLogs()
        {
            // Enables every log category and points output at a Logs folder beside the updater
            // executable. Main calls this first so that every later step writes to this configured
            // file.
            try
            {
                bool setValue = true;


                LogApp.Log4Net.EnableSECURELOG = setValue;
                LogApp.Log4Net.EnableGENERALLOG = setValue;
                LogApp.Log4Net.EnableERRORLOG = setValue;
                LogApp.Log4Net.EnableDBLOG = setValue;
                LogApp.Log4Net.EnableCOMMSLOG = setValue;
                LogApp.Log4Net.EnableTELEPHONYLOG = setValue;


                LogApp.Log4Net.FileName = "AutoUpdate_RainbowDock_Log.txt";


                LogApp.Log4Net.FilePath = System.IO.Directory.GetParent(Application.ExecutablePath).ToString() + "\\Logs";

                LogApp.Log4Net.FileSize = 15;
                LogApp.Log4Net.TotalFiles = 10;
                LogApp.Log4Net.Activate(false);
                LogApp.Log4Net.WriteLog("Loging Started", LogApp.LogType.SECURE);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }

        /// <summary>
        /// Main entry point
        /// </summary>
        /// <param name="args"></param>
        static void Main(string[] args)
        {

             initLogs();

            // With no argument, nothing runs beyond logging setup: no window, no kill, no copy, no
            // restart.
            if (args != null && args.Length > 0)
            {
                String App_Path = String.Empty;
                // args[0] is the install folder, used as given. Target paths append a separator
                // and a name, e.g. C:\App plus RainbowDock.exe gives C:\App\RainbowDock.exe.
                App_Path = args[0];
                try
                {
                    // The window runs its modal loop on a separate foreground thread, so it stays
                    // responsive while this thread blocks in kills, sleeps and copies. Because
                    // that thread is foreground, it keeps the process alive until
                    // Environment.Exit.
                    Thread main1 = new Thread(new ThreadStart(StartAutoUpdateFrm));
                    main1.Start();
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                }

                LogApp.Log4Net.WriteLog("Application Started by RainbowDock.exe", LogApp.LogType.SECURE);
                LogApp.Log4Net.WriteLog("Received Arguments Count: " + args.Length, LogApp.LogType.SECURE);

                try
                {

                   LogApp.Log4Net.WriteLog("KillProcess 1 " , LogApp.LogType.SECURE);
                    // taskkill goes first, then the API-based rounds as a second pass, then a
                    // further 5 second pause. The copy therefore starts at least about 15 seconds
                    // later, even when nothing was running.
                    ProcessKill.KillProcess_SingleAttempt();
                    ProcessKill.KillProcess_MultiAttempts(App_Path);
                    // Wait for a few seconds to ensure the process is terminated
                    System.Threading.Thread.Sleep(5000);


                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                }



                try
                {
                    // Find all files and folders in the current directory (where AutoUpdate.exe is located)
                    DirectoryInfo di = new DirectoryInfo(System.IO.Directory.GetParent(Application.ExecutablePath).ToString());
                    // The source is the updater executable's own folder, not the current
                    // directory, so starting the updater from elsewhere does not change what is
                    // copied.
                    DirectoryInfo[] dirs = di.GetDirectories();
                    FileInfo[] files = di.GetFiles();

                    // Cope all Files
                    LogApp.Log4Net.WriteLog("Starting Moving Files From Zip. ", LogApp.LogType.SECURE);
                    LogApp.Log4Net.WriteLog("files Count: " + files.Length, LogApp.LogType.SECURE);
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Extension includes the dot and is lowercased here, so update.ZIP gives
                        // .zip and is skipped. Every other top-level file, including the updater's
                        // own executable, is copied with overwrite.
                        try
                        {
                            // Skip zip archives
                            if (!files[i].Extension.Trim().ToLower().EndsWith("zip"))
                            {
                                int x = i + 1;
                                LogApp.Log4Net.WriteLog("From Directory Coping File No. [ " + x + " ]", LogApp.LogType.SECURE);
                                string output_path = App_Path + Path.DirectorySeparatorChar + files[i].Name;
                                files[i].CopyTo(output_path, true);
                                LogApp.Log4Net.WriteLog("File Copied: [ " + output_path + " ]", LogApp.LogType.SECURE);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                        }
                    }


                    // Cope all Folders
                    LogApp.Log4Net.WriteLog("Directories Count: " + dirs.Length, LogApp.LogType.SECURE);
                    // Each top-level folder is copied whole and the zip filter does not apply
                    // inside it. A Logs folder beside the updater, if present, is one of these
                    // folders.
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        try
                        {
                            // Uses Recursion
                            UpdateDirectory(App_Path, dirs[i]);
                        }
                        catch (Exception ex)
                        {
                            LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                        }
                    }

                    // The restart happens only after all copies finish. The one second sleep gives
                    // the new process time to start before the window closes and the updater
                    // exits.
                    startDesktopProcess(App_Path);
                    // Wait a moment for the process to start
                    System.Threading.Thread.Sleep(1000);

                    StopAutoUpdateFrm();

                    

                    Application.Exit();
                    // Environment.Exit ends the whole process, including the still-running
                    // foreground window thread.
                    Environment.Exit(0);
                }
                catch (Exception ex)
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                }
            }
        }

        /// <summary>
        /// Directory creation and file copy
        /// </summary>
        /// <param name="app_path"></param>
        /// <param name="dirs"></param>
        public static void UpdateDirectory(String app_path , DirectoryInfo dirs)
        {
            // Mirrors one source folder under app_path with the same name, copies its files with
            // overwrite, then recurses with that new folder as the base. Example: plugins\x\a.dll
            // beside the updater with app_path C:\App creates C:\App\plugins. The recursive call,
            // with base C:\App\plugins, then creates C:\App\plugins\x and copies a.dll there.
            try
            {
                // An existing target folder is reused, and files in it that the source lacks are
                // left untouched.
                if (!Directory.Exists(app_path + Path.DirectorySeparatorChar + dirs.Name))
                {
                    Directory.CreateDirectory(app_path + Path.DirectorySeparatorChar + dirs.Name);
                }

                // Get The Files
                FileInfo[] files = dirs.GetFiles();
                // Get Sub Folders
                DirectoryInfo[] subdir = dirs.GetDirectories();
                LogApp.Log4Net.WriteLog("Directory: [ " + dirs.FullName + " ] files Count: " + files.Length, LogApp.LogType.SECURE);
                for (int j = 0; j < files.Length; j++)
                {
                    // The per-file try keeps one locked or failing file from stopping the rest of
                    // the folder.
                    try
                    {
                        int x = j + 1;
                        LogApp.Log4Net.WriteLog("From Directory Coping File No. [ " + x + " ]", LogApp.LogType.SECURE);
                        string output_path = app_path + Path.DirectorySeparatorChar + dirs.Name + Path.DirectorySeparatorChar + files[j].Name;
                        files[j].CopyTo(output_path, true);
                        LogApp.Log4Net.WriteLog("File Copied: [ " + output_path + " ]", LogApp.LogType.SECURE);
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                    }
                }

                // Recursion
                for (int j = 0; j < subdir.Length; j++)
                {
                    try
                    {

                        UpdateDirectory(app_path + Path.DirectorySeparatorChar + dirs.Name, subdir[j]);
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure before the loops, such as creating the target or listing the folder,
                // skips this whole subtree and is logged through WriteException instead of
                // WriteLog.
                LogApp.Log4Net.WriteException(ex);

            }
        }

        /// <summary>
        /// Uses Process to start an exe file
        /// </summary>
        /// <param name="app_path"></param>
        public static void startDesktopProcess(String app_path)
        {
            // Launches the application with the single quoted argument AUTOUpdate. With
            // UseShellExecute false and no working directory set, the new process inherits the
            // updater's current directory. A failed start is logged, not thrown, so Main still
            // closes the window and exits.
            try
            {
                String args = "\"" + "AUTOUpdate" + "\" ";
                String process_path = app_path + Path.DirectorySeparatorChar + ExeName;
                LogApp.Log4Net.WriteLog("Starting Process:  [ " + process_path + " ]", LogApp.LogType.COMMS);
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = process_path;
                startInfo.RedirectStandardInput = false;
                startInfo.RedirectStandardOutput = false;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.Arguments = args;
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }


        /// <summary>
        /// Threading for AutoUpdateFrm
        /// </summary>
        public static void StartAutoUpdateFrm()
        {
            // Visual styles are enabled on this thread before the form is created. ShowDialog then
            // blocks this thread in the form's own message loop until the form is closed.
            try
            {
                Application.EnableVisualStyles();
                
                frm2 = new AutoUpdateFrm2();
                

                frm2.ShowDialog();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }


        public static void StopAutoUpdateFrm()
        {
            try
            {

                // Closing the dialog ends the ShowDialog loop on the window thread, letting
                // StartAutoUpdateFrm return.
                if (frm2.InvokeRequired)
                {
                    frm2.Invoke(new MethodInvoker(frm2.Close));
                }
                else
                {
                    frm2.Close();
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }


        /// <summary>
        /// Forcefull Kills RainbowDock.exe
        /// </summary>
        public static void KillProcess()
        {
            // Makes the same taskkill call as ProcessKill.KillProcess_SingleAttempt, but with the
            // image name written out, so changing ExeName does not affect it.
            try
            {
                LogApp.Log4Net.WriteLog("KillProcess 2 " , LogApp.LogType.SECURE);
                // Create a process to run taskkill with the command: taskkill /F /IM Process_Name.exe

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "taskkill.exe";
                startInfo.RedirectStandardInput = false;
                startInfo.RedirectStandardOutput = false;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.Arguments = "/F /IM RainbowDock.exe";

                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();

                // Wait for the process to finish
                process.WaitForExit(30000); // Wait for a maximum of 30 seconds
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }
    }
}
