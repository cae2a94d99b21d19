/*
 * Stops the running desktop application before its files are replaced. KillProcess_SingleAttempt
 * runs the system taskkill tool by image name. KillProcess_MultiAttempts then makes several rounds
 * through the Process API, using isProcessRunning to detect and KillProcess to terminate. Both
 * read the image name from Program.ExeName. Every failure is logged and swallowed, so callers
 * never receive an exception from here.
 */
using System;

namespace AutoUpdate
{
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    internal class ProcessKill
    {
        public static void KillProcess_SingleAttempt()
        {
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
                // Builds the taskkill command line: /F forces termination and /IM selects
                // processes by image name rather than by process id.
                startInfo.Arguments = "/F /IM " + Program.ExeName ?? "";

                using (Process process = new Process())
                {
                    process.StartInfo = startInfo;
                    // The timed wait that follows covers only taskkill's own run, up to 30 seconds,
                    // and a timeout is neither reported nor acted on.
                    process.Start();

                    // Wait for the process to finish
                    process.WaitForExit(30000); // Wait for a maximum of 30 seconds
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
            }
        }

        /// <summary>
        /// app_path only builds the path used in log text. Matching uses the file name without
        /// extension, so any process of that name is targeted, wherever it was started from.
        /// </summary>
        public static void KillProcess_MultiAttempts(String app_path)
        {
            try
            {

                // Path of the executable to kill
                string exePath = app_path + Path.DirectorySeparatorChar + Program.ExeName;
                int maxAttempts = 5;
                int attempt;
                // The loop has no early exit: all five rounds run, each followed by a 2 second
                // sleep, so this method takes at least about 10 seconds even when nothing is
                // running.
                for (attempt = 1; attempt <= maxAttempts; attempt++)
                {
                    if (isProcessRunning(exePath))
                    {
                        // KillProcess stops at most one process per call, so several same-named
                        // instances are cleared one per round, up to five.
                        bool success = KillProcess(exePath);
                        if (success)
                        {

                           LogApp.Log4Net.WriteLog( string.Format("Process '{0}' killed successfully. attempt {1}", exePath, attempt), LogApp.LogType.COMMS);

                        }
                    }
                    else
                    {
                        LogApp.Log4Net.WriteLog("No RainbowDock Process Running: Process '" + exePath + "'.", LogApp.LogType.COMMS);

                    }

                    // Wait for the process to exit
                    Thread.Sleep(2000); // Wait for 2 seconds before retrying

                }

                // After the loop attempt is maxAttempts + 1, so whether this logs depends only on
                // the final running check.
                if (isProcessRunning(exePath) && attempt > maxAttempts)
                {
                    LogApp.Log4Net.WriteLog(string.Format("Failed to kill process '{0}' after {1} attempts.", exePath, maxAttempts), LogApp.LogType.COMMS);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog( ex.ToString(), LogApp.LogType.COMMS);
            }
        }

        /// <summary>
        /// Returns true as soon as one matching process has been killed and has exited. A process
        /// whose Kill throws is logged and the next match is tried. Returns false when nothing
        /// matches or every kill fails.
        /// </summary>
        private static bool KillProcess(string exePath)
        {
            try
            {
                // Get a list of processes with the same name as the executable
                Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exePath));

                try
                {
                // Iterate through the processes and kill them
                foreach (Process process in processes)
                {
                    try
                    {
                        process.Kill();
                        // Untimed wait: returns only once the killed process has actually exited.
                        process.WaitForExit(); // Wait for the process to exit
                        return true; // Process killed successfully
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog("Failed to kill process: " + ex.ToString(), LogApp.LogType.COMMS);
                    }
                }

                return false; // Process not found or failed to kill
                }
                finally
                {
                    DisposeAll(processes);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                return false; // Process kill failed
            }
        }

        /// <summary>
        /// Returns true at the first process whose name equals the file name without extension,
        /// e.g. RainbowDock for a path ending in RainbowDock.exe. Any detection error yields false.
        /// </summary>
        public static bool isProcessRunning(string exePath)
        {
            try
            {
                // Get a list of processes with the same name as the executable
                Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exePath));

                try
                {
                // Log the first running process found
                foreach (Process process in processes)
                {
                    
                        try
                        {
                            // If reading MainWindowTitle throws, the error is only logged and the
                            // process still counts as running.
                            LogApp.Log4Net.WriteLog( "Process Running: " + process.MainWindowTitle, LogApp.LogType.COMMS);
                        }
                        catch (Exception ex)
                        {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);

                    }
                    
                        return true; // Process is running
                    
                }

                return false; // Process not found
                }
                finally
                {
                    DisposeAll(processes);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.COMMS);
                return false; // Process detection failed
            }

        }

        private static void DisposeAll(Process[] processes)
        {
            foreach (Process p in processes)
            {
                p.Dispose();
            }
        }
        

    }
}
