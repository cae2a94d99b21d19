/*
 * Checks a server for a newer build of the running program and, when the user agrees or automatic
 * updating is on, downloads a zip package and starts the updater it contains. AskforUpdate reads a
 * version file, compares it with the executing assembly's version, hides the main form and shows a
 * modal AutoUpdateFrm whose Shown event starts a worker thread. That thread saves settings to temp
 * files, then Download probes the URL with a HEAD request, clears the Updates folder, downloads
 * and extracts the zip into a new folder and launches AutoUpdate.exe with quoted arguments. The
 * worker then closes the form through Invoke, which lets AskforUpdate return.
 */
namespace RainbowDockDesktopApp.Main_Data
{
    #region Using Directives.
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using System.Threading;
    using System.Reflection;
    using System.IO.Compression;
    #endregion

    public class AutoLoginHandlerClass
    {
        #region Public Attributes.
        /// <summary>
        /// Set to true by Program when it is started with an autoupdate argument; no code in this
        /// class reads it.
        /// </summary>
        public static bool IsAutoLogin_AfterUpdate = false;
        public static string RainbowDock_Version_File_Path = string.Empty;
        public static string RainbowDockFiles_ZIP_URL_Path = string.Empty;
        #endregion
        #region Private Attributes.
        /// <summary>
        /// The modal progress form; it is created on the UI thread and closed by the worker thread
        /// in StartDownload.
        /// </summary>
        private AutoUpdateFrm frm;
        /// <summary>
        /// Username, Password and UserID are only passed to AutoUpdate.exe; this class never
        /// assigns them, so it passes their initial values.
        /// </summary>
        private static string Username = string.Empty;
        private static string Password = string.Empty;
        private int UserID = -1;
        #endregion

        public AutoLoginHandlerClass()
        {
            try
            {
                // Sets the protocol flags before this instance makes any web request.
                this.SetSecurityProtocol();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        
        /// <summary>
        /// Returns true only when an update was accepted, either by the user or by the
        /// UpdateAutomatically setting. It returns false when there is no newer version, when the
        /// update is refused, or on an exception. When the update is accepted, the return waits
        /// until the worker has closed the progress form.
        /// </summary>
        public bool AskforUpdate(string ZIPFiles_URL_Path, string Version_File_Path, bool ManualUpdateRequest)
        {
            bool result = false;

            try
            {
                #region TestFolder
                // The test folder takes precedence over intermediary updates. Both URLs are
                // rewritten the same way, so the version file and the zip come from the same
                // location.
                if (FormMain.controller.mainSettings.TestUpdatedVersion)
                {
                    Version_File_Path = AutoUpdate_Others.Append_TestFolderinPath(Version_File_Path);
                    ZIPFiles_URL_Path = AutoUpdate_Others.Append_TestFolderinPath(ZIPFiles_URL_Path);
                }
                else if (FormMain.controller.mainSettings.ReceiveIntermediaryUpdates)
                {
                    Version_File_Path = AutoUpdate_Others.Append_ReceiveIntermediaryUpdates_Path(Version_File_Path);
                    ZIPFiles_URL_Path = AutoUpdate_Others.Append_ReceiveIntermediaryUpdates_Path(ZIPFiles_URL_Path);
                }
                #endregion
                #region Check For AutoUpdate.
                Version applicationversion = Assembly.GetExecutingAssembly().GetName().Version;

                System.Version Version_From_Server_result = this.GetVersion(Version_File_Path);
                LogApp.Log4Net.WriteLog("Current EXE Version: [ " + applicationversion.ToString() + " ] Version from Server: [ " + Version_From_Server_result.ToString() + " ]", LogApp.LogType.SUCCESS);
                if (Version_From_Server_result > applicationversion)
                {
                    string str = Lang_Files.ResourceStrings.GetStr_FromResources("MsgStr020");
                    str = str.Replace("[VERSION]", Version_From_Server_result.ToString());
                    DialogResult dialogResult = DialogResult.No;

                    // A silent update happens only for checks the user did not ask for. A manual
                    // request always prompts, even when UpdateAutomatically is on.
                    if (FormMain.controller.mainSettings.UpdateAutomatically && !ManualUpdateRequest)
                    {
                        dialogResult = DialogResult.Yes;
                        LogApp.Log4Net.WriteLog("RainbowDock Updating without prompt message. [UpdateAutomatically : True]: ", LogApp.LogType.SUCCESS);
                    }
                    else
                    {
                        dialogResult = MessageBox.Show(str, "RainbowDock", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }

                    LogApp.Log4Net.WriteLog("DialogResult: " + dialogResult.ToString() + " [ New Version " + Version_From_Server_result.ToString() + " available for download, do you want to update ]", LogApp.LogType.SUCCESS);
                    if (dialogResult == DialogResult.Yes)
                    {
                        result = true;
                        // Hide Rainbow Dock completely 

                        FormMain.controller.formMain.ShowMainForm(false);

                        // The thread is created here but started only from the Shown handler. That
                        // way the form already has a window handle when the worker calls Invoke on
                        // it.
                        Thread thr = new Thread(new ParameterizedThreadStart(this.StartDownload));
                        this.frm = new AutoUpdateFrm();
                        // The download starts once the form is shown, so the thread can close it.
                        this.frm.Shown += delegate { thr.Start(ZIPFiles_URL_Path); };
                        // Blocks the UI thread until StartDownload closes the form.
                        this.frm.ShowDialog();
                    }
                    else
                    {
                        // Show Main Form
                        FormMain.controller.formMain.ShowMainForm(true);
                    }
                    return result;
                }
                else if (ManualUpdateRequest)
                {
                    // Only a manual request with no newer version gets a message; an automatic
                    // check with nothing new stays silent.
                    string str = Lang_Files.ResourceStrings.GetStr_FromResources("MsgStr019");
                    MessageBox.Show(str, "RainbowDock", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    LogApp.Log4Net.WriteLog(str, LogApp.LogType.SUCCESS);
                }
                #endregion
                return result;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                return result;
            }
        }

        /// <summary>
        /// Thread to download in background.
        /// </summary>
        private void StartDownload(object obj)
        {
            try
            {
                // ParameterizedThreadStart delivers the URL as an object, so it is turned back
                // into a string here.
                string ZIPFiles_URL_Path = obj.ToString();

                // Create temp files for settings saved in App Config, it is outside App config that it wont get wiped out, retain the settings if update failed, incase.
                AppConfigsRetainer.Create_All_Temp_Configs();

                // Continue Downloading Slient Update.
                this.Download(ZIPFiles_URL_Path);

                // The close must be marshalled to the form's own thread. Closing it ends
                // ShowDialog in AskforUpdate. This runs after Download returns, whether or not the
                // download succeeded.
                this.frm.Invoke(new MethodInvoker(this.frm.Close));
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Download the update files.
        /// </summary>
        private void Download(string ZIPFiles_URL_Path)
        {
            // Download. zip files Here.
            string fn = string.Empty;

            // Updates is a folder next to the executable. Each run extracts into a subfolder named
            // after the current DateTime.Now.Ticks.
            string parentpath = System.IO.Directory.GetParent(Application.ExecutablePath).ToString();
            string Projecdir = parentpath + Path.DirectorySeparatorChar + "Updates";
            string tempdir = Projecdir + Path.DirectorySeparatorChar + DateTime.Now.Ticks;
            try
            {
                if (Directory.Exists(Projecdir))
                {
                    try
                    {
                        // Removes what earlier updates left behind. A failure here is only logged,
                        // and the download carries on.
                        Directory.Delete(Projecdir, true);
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteException(ex);
                    }
                }


                // The headers decide whether to download at all, before any bytes of the file are
                // fetched.
                DownloadTypes DLTypes = CheckUpdateType(ZIPFiles_URL_Path);

                LogApp.Log4Net.WriteLog("DownloadTypes: [ " + DLTypes.ToString() + " ] ZipURL from Server: [ " + ZIPFiles_URL_Path.ToString() + " ]", LogApp.LogType.SUCCESS);

                // An empty or unrecognised response aborts with a warning and shows the main form
                // again. StartDownload still closes the progress form afterwards.
                if (DLTypes == DownloadTypes.UNKNOWN || DLTypes == DownloadTypes.FILENOTFOUND)
                {
                    MessageBox.Show(Lang_Files.ResourceStrings.GetStr_FromResources("MsgStr018"), "RainbowDock", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Show Main Form
                    FormMain.controller.formMain.ShowMainForm(true);
                    return;
                }
                else if (DLTypes == DownloadTypes.ZIP)
                {
                    WebClient client = new WebClient();

                    if (!Directory.Exists(tempdir))
                    {
                        Directory.CreateDirectory(tempdir);
                    }
                    // The zip gets its own tick-based name inside tempdir, so its extracted
                    // contents land beside it.
                    fn = tempdir + Path.DirectorySeparatorChar + DateTime.Now.Ticks + ".zip";

                    if (File.Exists(fn))
                    {
                        try
                        {
                            File.Delete(fn);
                        }
                        catch (Exception ex)
                        {
                            LogApp.Log4Net.WriteException(ex);
                        }
                    }

                    LogApp.Log4Net.WriteLog("Starting Download Files From: [ " + ZIPFiles_URL_Path + " ] To: [ " + fn + " ]", LogApp.LogType.SUCCESS);
                    client.DownloadFile(ZIPFiles_URL_Path, fn);
                    LogApp.Log4Net.WriteLog("Files Downloaded Succesfully Files From: [ " + ZIPFiles_URL_Path + " ] To: [ " + fn + " ]", LogApp.LogType.SUCCESS);

                    LogApp.Log4Net.WriteLog("Files ExtractToDirectory From: [ " + fn + " ] To: [ " + tempdir + " ]", LogApp.LogType.SUCCESS);
                    // ExtractToDirectory throws if a target file already exists. Because tempdir
                    // was just created, only the zip itself is present.
                    ZipFile.ExtractToDirectory(fn, tempdir);

                    // Give 2 Seconds Wait to Extract files.
                    Thread.Sleep(2000);

                    // Start the process
                    this.StartUpdateProcess(tempdir);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                // No update follows: show the main form that was hidden for it.
                FormMain.controller.formMain.ShowMainForm(true);
            }
        }

        /// <summary>
        /// Check the update type either zip file or Dll.
        /// </summary>
        /// <param name="url"></param>
        private static DownloadTypes CheckUpdateType(string url)
        {
            try
            {
                // A HEAD request returns only the headers, so ContentLength and ContentType can be
                // read without downloading the body.
                WebRequest req = WebRequest.Create(new Uri(url));
                req.Method = "HEAD";
                using (WebResponse resp = req.GetResponse())
                {
                    LogApp.Log4Net.WriteLog("Checking URl: [ " + url + " ] ", LogApp.LogType.SUCCESS);
                    // ContentLength is -1 when the server sends no length header. Such a response
                    // is also reported as FILENOTFOUND.
                    if (resp.ContentLength <= 0)
                    {
                        return DownloadTypes.FILENOTFOUND;
                    }
                    else if (resp.ContentType.Trim().ToLower() == ("application/zip").ToLower())
                    {
                        return DownloadTypes.ZIP;
                    }
                    else if (resp.ContentType.Trim().ToLower().Contains("application/x-zip"))
                    {
                        return DownloadTypes.ZIP;
                    }
                    else if (resp.ContentType.Trim().ToLower().Contains("application/zip"))
                    {
                        return DownloadTypes.ZIP;
                    }
                    else
                    {
                        // Any other content type is logged and falls through to UNKNOWN.
                        LogApp.Log4Net.WriteLog("Checking URl: [ " + url + " ] response.ContentType: [ " + resp.ContentType + " ]", LogApp.LogType.SUCCESS);
                    }
                }
                return DownloadTypes.UNKNOWN;
            }
            catch (Exception ex)
            {
                // GetResponse throws a WebException for error statuses such as 404. Those, like
                // any other failure here, are reported as UNKNOWN.
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                return DownloadTypes.UNKNOWN;
            }
        }

        /// <summary>
        /// Start the AutoUpdater process.
        /// </summary>
        private void StartUpdateProcess(string temppath)
        {
            try
            {
                // The arguments are four quoted values separated by spaces, in this order: install
                // folder, Username, Password and UserID. With the initial field values, the last
                // three are "" "" "-1".
                string appargs = "\"" + Directory.GetParent(Application.ExecutablePath).ToString() + "\" ";

                appargs = appargs + "\"" + Username + "\" ";
                appargs = appargs + "\"" + Password + "\" ";
                appargs = appargs + "\"" + this.UserID.ToString() + "\"";

                // The search covers all subfolders, so the zip may wrap AutoUpdate.exe in a
                // folder. If no match is found, files[0] throws, the catch logs it and the main
                // form comes back.
                string[] files = Directory.GetFiles(temppath, "AutoUpdate.exe", SearchOption.AllDirectories);

                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = files[0],
                    RedirectStandardInput = false,
                    RedirectStandardOutput = false,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Arguments = appargs
                };
                Process proc = new Process();
                proc.StartInfo = psi;

                LogApp.Log4Net.WriteLog("Starting AutoUpdate.exe", LogApp.LogType.SUCCESS);
                // The updater is started and not waited on. This method returns at once, and
                // control goes back through Download to StartDownload.
                proc.Start();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                FormMain.controller.formMain.ShowMainForm(true);
            }
        }

        #region Load File from URL
        private Version GetVersion(string _VersionFilePath)
        {
            // This fallback is returned when the download or parsing fails.
            Version myVersion = new Version(1, 0, 0, 0);
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    // DownloadString closes the response; an open one held its connection, and the
                    // third check waited for ever.
                    string version = webClient.DownloadString(_VersionFilePath);
                    LogApp.Log4Net.WriteLog("Version File Path: [ " + _VersionFilePath + " ] File Content: [ " + version + " ]", LogApp.LogType.ERROR);

                    myVersion = ParseVersion(version);
                    return myVersion;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                return myVersion;
            }
        }

        /// <summary>
        /// Get the Version From Version.InFO file.
        /// </summary>
        /// <param name="_Version"></param>
        /// <returns></returns>
        private Version ParseVersion(string _Version)
        {
            Version myVersion = new Version(1, 0, 0, 0);
            try
            {
                // Trim drops a trailing newline from the file. Version.Parse accepts two to four
                // numeric parts: "1.2" gives 1.2, whose build and revision are undefined, yet it
                // still compares greater than 1.0.0.0. Text such as "v1.2" throws and leaves the
                // fallback in place.
                myVersion = System.Version.Parse(_Version.Trim());
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return myVersion;
        }
        #endregion

        #region Supporting Methods
        private void SetSecurityProtocol()
        {

            try
            {
                // The flags are combined into one process-wide setting that later WebClient and
                // WebRequest calls use. A failure is only logged, and the constructor still
                // completes.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        #endregion
    }
}
