/*
 * Keeps this panel attached to the right edge of the Rainbow window and hosts the login, home,
 * settings, ACD, BLF and CRM pages and a tray menu. FormMain_Load starts a DockingHelper whose
 * callback, RainBowLocationChanged, moves, resizes or hides the panel as that window changes.
 * FormMain_Resize and FormMain_LocationChanged carry user changes back: a new height resizes that
 * window, and drags snap the panel on or off. Shared flags IsDocked, LastState and
 * isLocationChangedByRainBow keep a move made to follow the window from being echoed back. Closing
 * only hides the panel unless the tray Exit item set isClosing_OnExit.
 */
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using RainbowDockDesktopApp.DockClasses;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Main_Data;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_ACD;
using RainbowDockDesktopApp.Tab_BLF;
using RainbowDockDesktopApp.Tab_CRM;
using RainbowDockDesktopApp.Tab_Settings;
using System;
using System.Configuration;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using LogApp;
using System.IO;

namespace RainbowDockDesktopApp
{
    public class FormMain : Form
    {
        #region Init

        /// <summary>
        /// Created once in the constructor with a reference to this form; its mainSettings drive
        /// logging, language, the current tab and the selected app throughout this class.
        /// </summary>
        public static csController controller;

        /// <summary>
        /// Tracks the other window. It is null until Start_DockingHelper first runs and is replaced
        /// only when it is null or has lost the window. Stop_DockingHelper leaves it alive, so its
        /// callbacks keep arriving and are filtered by IsDocked.
        /// </summary>
        private DockingHelper objhelper;
        /// <summary>
        /// Compared against the EventID argument of RainBowLocationChanged; on a match only an
        /// extra diagnostic line with the helper's current rectangle is logged.
        /// </summary>
        private const uint EventID_OnClose = 0x00008003;

        /// <summary>
        /// Win32 ShowWindow command values. The numeric checks on place.showCmd in this file use
        /// the same numbers: 2, 6 and 7 are the minimized commands, 3 is maximized and 1 is normal;
        /// SW_MAXIMIZE and SW_SHOWNOACTIVATE are passed to showNormalRainBow.
        /// </summary>
        private const uint SW_HIDE = 0;
        private const uint SW_SHOWNORMAL = 1;
        private const uint SW_NORMAL = 1;
        private const uint SW_SHOWMINIMIZED = 2;
        private const uint SW_SHOWMAXIMIZED = 3;
        private const uint SW_MAXIMIZE = 3;
        private const uint SW_SHOWNOACTIVATE = 4;
        private const uint SW_SHOW = 5;
        private const uint SW_MINIMIZE = 6;
        private const uint SW_SHOWMINNOACTIVE = 7;
        private const uint SW_SHOWNA = 8;
        private const uint SW_RESTORE = 9;

        /// <summary>
        /// True while the panel follows the other window. Set by changeFormSettings and cleared by
        /// resetFormSetttings; RainBowLocationChanged ignores every event while it is false, and
        /// WndProc uses it to decide whether a minimize command hides the form.
        /// </summary>
        private bool IsDocked = false;
        /// <summary>
        /// Designer width captured in Initialize_Docking; FormMain_Resize clamps the form to it, so
        /// the panel can be narrowed but never widened.
        /// </summary>
        private int MaxWidth = 0;
        /// <summary>
        /// Last height FormMain_Resize mirrored to the other window; a Resize that keeps the same
        /// height does not resize that window again.
        /// </summary>
        private int FormHeight = 0;
        /// <summary>
        /// Lower bound of 450 set in Initialize_Docking; a user resize below it is raised back to
        /// this height.
        /// </summary>
        private int FormMinHeight;
        /// <summary>
        /// From the IsDockOnMaximize setting: when true, a maximized other window is shrunk to
        /// leave room for this panel instead of the panel just being brought to the front.
        /// </summary>
        private bool IsDockOnMaximize = false;
        /// <summary>
        /// Set when a close request was turned into a hide; the next Preferences click restarts
        /// docking and clears it.
        /// </summary>
        private bool isHide = false;
        /// <summary>
        /// Marks a move or resize this form made to follow the other window, so FormMain_Resize
        /// does not push it back and FormMain_LocationChanged skips it once. LocationChanged clears
        /// it, as does message 0xA1 in WndProc.
        /// </summary>
        private bool isLocationChangedByRainBow = false;
        /// <summary>
        /// TopMost value restored after ShowFormOnScreenTop briefly forces the form to the top.
        /// </summary>
        private bool AlwaysOnTop;

        /// <summary>
        /// Custom menu control shown inside m_poperContainerFor_Menu_Apps; its
        /// ContextMenuCustom_Hide event closes the popup.
        /// </summary>
        private ContextMenuCustom_Main_Menu_UC m_popedContainerFor_Menu_Apps;
        private SuperContextMenu.PoperContainer m_poperContainerFor_Menu_Apps;
        /// <summary>
        /// True between ShowOpacityForm and CloseOpacityForm; only then are size and location
        /// changes forwarded to Opacityform.
        /// </summary>
        private bool isOpacity_formOpened;
        private FormOpacity Opacityform;
        /// <summary>
        /// While KeepOpenedForm is true, OpenedForm is cast to MsgError_DialogForm and its errCode
        /// shown again each time the form becomes visible.
        /// </summary>
        private bool KeepOpenedForm;
        private Form OpenedForm;
        /// <summary>
        /// Created on the first ShowMessageBanner call and reused after that.
        /// </summary>
        private Label messageBanner;
        /// <summary>
        /// Lets the exit path call controller.CloseAll_Rbw at most once.
        /// </summary>
        private bool isCloseAllCalled;

        #endregion Init

        #region Form events

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check; subscribers hear
        /// of every size or location change while the overlay is open.
        /// </summary>
        public event EventHandler FormOpacity_SizeLocation_Changed = (e, a) => { };
        /// <summary>
        /// Read from the Enable_DockLogging app setting; gates the verbose position logs in
        /// RainBowLocationChanged.
        /// </summary>
        public static bool Enable_DockLogging;
        /// <summary>
        /// Pixels by which the panel overlaps the other window's right edge: the dock point is
        /// rec.Right minus this value. Initialize_Docking sets 0 or 10 from the OS name; names
        /// matching neither keep 10.
        /// </summary>
        private int dockingMargin = 10;
        /// <summary>
        /// Saved geometry strings in the shapes "x,y" and "width,height", written by
        /// saveFormSettings and parsed back by deploySavedFormSettings.
        /// </summary>
        private string FormLocation = string.Empty;
        private string FormSize = string.Empty;
        /// <summary>
        /// State of the other window as last reported to RainBowLocationChanged, not this form's
        /// WindowState. Resize and LocationChanged act only while it is Normal, and Preferences
        /// uses it to choose how to restore that window.
        /// </summary>
        private FormWindowState LastState = FormWindowState.Normal;
        /// <summary>
        /// Guards timer_RainbowChecker_Tick so a tick still running is not entered again; it is
        /// reset in finally, so an exception never leaves it stuck.
        /// </summary>
        private bool isprocessing = false;
        
        /// <summary>
        /// The order matters: the controller must exist first because its mainSettings are read at
        /// once, and config and language are loaded before InitializeComponent so they are in place
        /// when the designer code applies its resources. A failure at any step is only logged, so
        /// later steps are skipped.
        /// </summary>
        public FormMain()
        {
            try
            {
                controller = new csController(this);

                if (controller.mainSettings.Enable_RainbowSDKLogs)
                {
                    // Runs only when the Enable_RainbowSDKLogs setting is on.
                    Logging_RainbowSdk.InitLogsWithNLog();
                }

                Load_AppConfig();
                Languages_App.ApplayLanguage(controller.mainSettings.Selected_Language);

                InitializeComponent();
                Tool_Menu_Apps_Initialize();

                string exePath = Application.ExecutablePath.ToString();
                string folderPath = System.IO.Directory.GetParent(Application.ExecutablePath).ToString();

                Log4Net.WriteLog("FormMain initialized", LogType.DEBUG);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Shows the login page and fills the login and settings fields from saved values, then
        /// starts docking, then tries an automatic login. The power-mode subscription is removed on
        /// the exit path of FormMain_FormClosing; since SystemEvents is static it would otherwise
        /// keep this form referenced.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                controller.ShowTab_UserControl(Tabs.DockLogin);
                uControl_LoginMain1.Load_Fields();
                uControl_Settings1.Load_Settings_Fields();

                Initialize_Docking();
                AutoLogin_Do();

                SystemEvents.PowerModeChanged += OnPowerModeChange;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private void Load_AppConfig()
        {
            try
            {
                Load_AppConfig_Docking();
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Logs in without user input by calling the login handler directly with null arguments,
        /// when an update requested it or the stored credentials pass isValidCredentials. The
        /// after-update flag is cleared on success and on failure, so the automatic login fires
        /// only once.
        /// </summary>
        private void AutoLogin_Do()
        {
            try
            {
                if (AutoLoginHandlerClass.IsAutoLogin_AfterUpdate || uControl_LoginMain1.isValidCredentials())
                {
                    uControl_LoginMain1.lbl_Login_Click(null, null);
                    AutoLoginHandlerClass.IsAutoLogin_AfterUpdate = false;
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
                AutoLoginHandlerClass.IsAutoLogin_AfterUpdate = false;
            }
        }

        #region Key Events

        /// <summary>
        /// KeyPreview is on, so Enter pressed in any child control arrives here and runs the main
        /// action of the current page: login, ACD login or save settings. Other pages and keys do
        /// nothing.
        /// </summary>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (controller.mainSettings.CurrentTab == Tabs.DockLogin)
                    {
                        uControl_LoginMain1.lbl_Login_Click(sender, e);
                    }
                    else if (controller.mainSettings.CurrentTab == Tabs.ACDLogin)
                    {
                        uControl_ACD_Login1.panel_Login_Click(sender, e);
                    }
                    else if (controller.mainSettings.CurrentTab == Tabs.Settings)
                    {
                        uControl_Settings1.lbl_Save_General_Click(sender, e);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Key Events

        #endregion Form events

        #region method

        /// <summary>
        /// Clears the after-update flag first so no automatic login can follow the logout, then
        /// closes everything through the controller. With ClearCredentials true the saved user is
        /// overwritten with empty strings; the tray Logout item always passes true.
        /// </summary>
        public void Logout_App(bool ClearCredentials)
        {
            try
            {
                AutoLoginHandlerClass.IsAutoLogin_AfterUpdate = false;

                controller.CloseAll_Rbw();

                if (ClearCredentials)
                {
                    controller.SettingsTab_Controller.SaveMainUser(string.Empty, string.Empty, string.Empty);
                    // Refills the boxes from the now empty saved user, so the login page shows its hints.
                    uControl_LoginMain1.Load_Fields();
                }

                Log4Net.WriteLog("RainbowDock Loggedout.", LogType.ERROR);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Win32 hit-test codes for WM_NCHITTEST, used by WndProc to remap the edges the code
        /// reports.
        /// </summary>
        private enum HitTest
        {
            Caption = 0x2,
            Transparent = -1,
            Nowhere = 0x0,
            Client = 0x1,
            Left = 0xa,
            Right = 0xb,
            Top = 0xc,
            TopLeft = 0xd,
            TopRight = 0xe,
            Bottom = 0xf,
            BottomLeft = 0x10,
            BottomRight = 0x11,
            Border = 0x12
        }

        /// <summary>
        /// For WM_NCHITTEST it rewrites the code held in m.Result: left and right edges become
        /// Caption, the four corners become Top or Bottom, then the message goes on to
        /// base.WndProc. A minimize system command is swallowed by returning without the base call,
        /// so the form never enters the minimized state; undocked it hides instead, docked nothing
        /// happens. Message 0xA1 clears isLocationChangedByRainBow before normal handling.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x112;
            const int SC_MINIMIZE = 0xF020;
            const int WM_NCHITTEST = 0x0084;
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    HitTest ht = (HitTest)m.Result.ToInt32();
                    if (ht == HitTest.Left || ht == HitTest.Right)
                    {
                        m.Result = (IntPtr)HitTest.Caption;
                    }
                    if (ht == HitTest.TopLeft || ht == HitTest.TopRight)
                    {
                        m.Result = (IntPtr)HitTest.Top;
                    }
                    if (ht == HitTest.BottomLeft || ht == HitTest.BottomRight)
                    {
                        m.Result = (IntPtr)HitTest.Bottom;
                    }
                    break;
                case WM_SYSCOMMAND:
                    int command = m.WParam.ToInt32();
                    if (command == SC_MINIMIZE)
                    {
                        m.Result = IntPtr.Zero;
                        if (!IsDocked)
                        {
                            Hide();
                        }

                        return;
                    }
                    break;
                case 0xA1:
                    FormMain_KeyPressed_OnBorder();
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Only logs suspend and resume; other power modes are ignored.
        /// </summary>
        private void OnPowerModeChange(object s, PowerModeChangedEventArgs e)
        {
            try
            {
                switch (e.Mode)
                {
                    case PowerModes.Resume:
                        Log4Net.WriteLog("PowerModeChanged: The operating system is about to resume from a suspended state.", LogType.DEBUG);
                        break;

                    case PowerModes.Suspend:
                        Log4Net.WriteLog("PowerModeChanged: The operating system is about to be suspended.", LogType.DEBUG);
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /**********************************************************************************/

        #region docking

        private void Load_AppConfig_Docking()
        {
            try
            {
                // If FormLocation or FormSize is missing, Trim throws on null, the exception is
                // logged and every later setting keeps its default. Convert.ToBoolean returns
                // false for a missing key.
                FormLocation = ConfigurationManager.AppSettings["FormLocation"].Trim();
                FormSize = ConfigurationManager.AppSettings["FormSize"].Trim();
                IsDockOnMaximize = Convert.ToBoolean(ConfigurationManager.AppSettings["IsDockOnMaximize"]);
                Enable_DockLogging = Convert.ToBoolean(ConfigurationManager.AppSettings["Enable_DockLogging"]);
                AlwaysOnTop = Convert.ToBoolean(ConfigurationManager.AppSettings["AlwaysOnTop"]);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Called once from FormMain_Load. Captures the designer width and height as MaxWidth and
        /// FormHeight, fixes the minimum height at 450 and marks the form docked before dock(false)
        /// saves the geometry and starts the helper.
        /// </summary>
        private void Initialize_Docking()
        {
            try
            {
                string osName = new ComputerInfo().OSFullName.ToString();
                // The "7" test runs first, so an OS name containing a 7 gets margin 0 even if it
                // also contains 10.
                if (osName.Contains("7"))
                {
                    dockingMargin = 0;
                }
                else if (osName.Contains("10"))
                {
                    dockingMargin = 10;
                }

                MaxWidth = this.Width;
                FormHeight = this.Height;
                FormMinHeight = 450;

                IsDocked = true;
                string location = this.FormLocation;
                if (string.IsNullOrWhiteSpace(location))
                {
                    location = this.Location.X + "," + this.Location.Y;
                    this.FormLocation = location;
                }

                // IsDocked was just set, so dock(false) always runs here.
                if (IsDocked)
                {
                    dock(false);
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The argument names the state being left: false saves the current geometry and starts
        /// following the other window; true stops following and restores the geometry saved last.
        /// </summary>
        private void dock(bool isDocked)
        {
            try
            {
                if (!isDocked)
                {
                    saveFormSettings();
                    Start_DockingHelper();
                }
                else
                {
                    Stop_DockingHelper();
                    deploySavedFormSettings();
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Stores position and size through ConfigSaveClass together with IsDockOnMaximize. Called
        /// when docking starts and again on exit, so the values written last reflect the panel's
        /// final placement.
        /// </summary>
        private void saveFormSettings()
        {
            try
            {
                this.FormLocation = Location.X + "," + Location.Y;
                this.FormSize = Size.Width + "," + Size.Height;

                ConfigSaveClass.SaveSetting("FormLocation", this.FormLocation);
                ConfigSaveClass.SaveSetting("FormSize", this.FormSize);
                ConfigSaveClass.SaveSetting("IsDockOnMaximize", this.IsDockOnMaximize.ToString());
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void Delegate_deploySaveSettings();

        /// <summary>
        /// Parses the strings written by saveFormSettings and applies them on the UI thread.
        /// Location is applied before size, so a malformed size string still leaves the new
        /// location in place; a malformed location string changes nothing.
        /// </summary>
        private void deploySavedFormSettings()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Delegate_deploySaveSettings(deploySavedFormSettings), new object[] { });
                    return;
                }

                string[] loc = this.FormLocation.Split(',');
                int x = Convert.ToInt32(loc[0].Trim());
                int y = Convert.ToInt32(loc[1].Trim());
                this.Location = new Point(x, y);

                string[] size = this.FormSize.Split(',');
                int width = Convert.ToInt32(size[0].Trim());
                int height = Convert.ToInt32(size[1].Trim());
                this.Size = new Size(width, height);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void Delegate_RainBowLocationChanged(RECT _rec, int _EventID, WINDOWPLACEMENT _place);

        /// <summary>
        /// Callback from DockingHelper.OnLocationChanged, which can arrive on another thread;
        /// Invoke runs it synchronously on the UI thread. Events are dropped while undocked or when
        /// the rectangle is all zeros. The panel goes to the window's top-right corner pulled in by
        /// dockingMargin and takes its full height: Left 100, Top 50, Right 1300, Bottom 850 with
        /// margin 10 gives location (1290, 50) and height 800.
        /// </summary>
        public void RainBowLocationChanged(RECT rec, int EventID, WINDOWPLACEMENT place)
        {
            try
            {
                //to resolve cross thread exception
                if (this.InvokeRequired)
                {
                    this.Invoke(new Delegate_RainBowLocationChanged(RainBowLocationChanged), new object[] { rec, EventID, place });
                    return;
                }

                if (IsDocked == false)
                {
                    return;
                }

                if (rec.Top == 0 && rec.Bottom == 0 && rec.Left == 0 && rec.Right == 0)
                {
                    return;
                }

                // Computed only for the log line below.
                int height = Math.Abs(rec.Bottom) - Math.Abs(rec.Top);

                Point rainbowlocation = new Point(rec.Right - dockingMargin, rec.Top);

                if (Enable_DockLogging)
                {
                    Log4Net.WriteLog("Form[" + this.Location.X + ":" + this.Location.Y + ":" + this.Height + "] Rainbow[" + rainbowlocation.X + ":" + rainbowlocation.Y + ":" + height + "]", LogType.DEBUG);

                    Log4Net.WriteLog("EventX : EventID [ " + EventID + " ] place.showCmd [ " + place.showCmd + " ] place.flags [ " + place.flags + " ] place.length [ " + place.length +
                            " ]. ,ptmin:" + place.ptMinPosition.X + ":" + place.ptMinPosition.Y +
                            ",ptmax:" + place.ptMaxPosition.X + ":" + place.ptMaxPosition.Y +
                            ",normal:" + place.rcNormalPosition.X + ":" + place.rcNormalPosition.Y + ":" + place.rcNormalPosition.Width + ":" + place.rcNormalPosition.Height + "]",
                           LogType.DEBUG);
                }

                if (EventID == EventID_OnClose)
                {
                    RECT LocTest = objhelper.GetWindowLocation();
                    Log4Net.WriteLog("Event Type 32771 = GetWindowLocation LocTest Top [ " + LocTest.Top + " ] Bottom [ " + LocTest.Bottom + " ] Left [ " + LocTest.Left + " ] Right [ " + LocTest.Right + " ] ", LogType.DEBUG);
                }

                // showCmd 6, 2 or 7 are the minimized commands: the panel hides with the window,
                // and LastState Minimized stops Resize and LocationChanged from acting until a
                // normal event arrives.
                if (place.showCmd == 6 || place.showCmd == 2 || place.showCmd == 7)
                {
                    if (Enable_DockLogging)
                    {
                        LogApp.Log4Net.WriteLog("Event1 : " + DateTime.Now.ToString("HH:mm:ss fff  ") + "Minimized:" + place.showCmd, LogType.DEBUG);
                    }
                    LastState = FormWindowState.Minimized;
                    Hide();
                }
                else if (place.showCmd == 3 || place.showCmd == 3) //max detect
                {
                    // The other window is shrunk to the working area of its screen minus this
                    // panel's width so both fit side by side. Example: a 1920 by 1040 working area
                    // at (0, 0) and a 300 px panel give the window (0, 0, 1620, 1040).
                    if (IsDockOnMaximize)
                    {
                        if (Enable_DockLogging)
                        {
                            LogApp.Log4Net.WriteLog("Event2 : " + DateTime.Now.ToString("HH:mm:ss fff  ") + "Maximized:" + place.showCmd, LogType.DEBUG);
                        }
                        var screen = Screen.FromRectangle(place.rcNormalPosition);
                        objhelper.ResizeRainBow(new Rectangle(screen.WorkingArea.X, screen.WorkingArea.Y, screen.WorkingArea.Width - this.Width, screen.WorkingArea.Height), true);

                        // Height and location come from the rectangle delivered with this event,
                        // not from the window after the resize above. As in the normal branch, the
                        // flag keeps Resize and LocationChanged from acting on this move.
                        isLocationChangedByRainBow = true;
                        int newheight = rec.Bottom - rec.Top;
                        this.Height = Math.Abs(newheight);

                        Point rainbowLocation_Dock = new Point(rec.Right - dockingMargin, rec.Top);
                        this.Location = rainbowLocation_Dock;
                    }
                    else
                    {
                        if (Enable_DockLogging)
                        {
                            LogApp.Log4Net.WriteLog("Event22 : " + DateTime.Now.ToString("HH:mm:ss fff  ") + "Maximized:" + place.showCmd, LogType.DEBUG);
                        }
                        // Without IsDockOnMaximize the panel is only brought to the front and left
                        // where it was.
                        ShowFormOnScreenTop();
                    }
                    LastState = FormWindowState.Maximized;
                }
                else
                {
                    LastState = FormWindowState.Normal;

                    // Shows the panel again when the window reports the normal show command, such
                    // as after a restore from minimized.
                    if (place.showCmd == 1)
                    {
                        ShowFormOnScreenTop();
                    }

                    int newheight = Math.Abs(rec.Bottom - rec.Top);
                    Point newrainbowLocation_Dock = new Point(rec.Right - dockingMargin, rec.Top);
                    // Moves only when height or position actually differ, so repeated identical
                    // events do not fire Resize and LocationChanged.
                    if (newheight != this.Height || (this.Location.X != newrainbowLocation_Dock.X || this.Location.Y != newrainbowLocation_Dock.Y))
                    {
                        if (Enable_DockLogging)
                        {
                            LogApp.Log4Net.WriteLog("Event3 : " + DateTime.Now.ToString("HH:mm:ss fff  ") +
                            rec.Left + "," + rec.Top + "," + rec.Right + "," + rec.Bottom +
                            "[" + EventID + "]" +
                            "[flags:" + place.flags + ",showCmd:" + place.showCmd +
                            ",ptmin:" + place.ptMinPosition.X + ":" + place.ptMinPosition.Y +
                            ",ptmax:" + place.ptMaxPosition.X + ":" + place.ptMaxPosition.Y +
                            ",normal:" + place.rcNormalPosition.X + ":" + place.rcNormalPosition.Y + ":" + place.rcNormalPosition.Width + ":" + place.rcNormalPosition.Height +
                            "]",
                            LogType.DEBUG);
                        }

                        // Set before Height and Location change so FormMain_Resize does not push
                        // this height back and FormMain_LocationChanged skips this move instead of
                        // treating it as a user drag.
                        isLocationChangedByRainBow = true;
                        this.Height = newheight;
                        this.Location = newrainbowLocation_Dock;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// A new helper is created only when none exists or the current one has lost the window, so
        /// an existing helper is not subscribed twice. changeFormSettings then marks the form
        /// docked, and RiseLocationChangedEvent(12345) asks for an immediate event so the panel
        /// jumps to the window without waiting for it to move.
        /// </summary>
        private void Start_DockingHelper()
        {
            try
            {
                if (objhelper == null || objhelper.isRainbowFound == false)
                {
                    Stop_DockingHelper();
                    objhelper = new DockingHelper();
                    objhelper.OnLocationChanged += this.RainBowLocationChanged;
                }
                changeFormSettings();

                // for the first time trigger
                objhelper.RiseLocationChangedEvent(12345);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteException(Ex);
            }
        }

        /// <summary>
        /// Only marks the form undocked; the helper keeps raising events, which
        /// RainBowLocationChanged discards while IsDocked is false.
        /// </summary>
        private void Stop_DockingHelper()
        {
            resetFormSetttings();
        }

        private delegate void FormSettingDelegate();

        /// <summary>
        /// Marshalled to the UI thread because it is also called from the background thread started
        /// in FormMain_LocationChanged. Docked mode removes the minimize box, so minimizing follows
        /// the other window only.
        /// </summary>
        private void changeFormSettings()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new FormSettingDelegate(changeFormSettings), new object[] { });
                    return;
                }

                IsDocked = true;
                this.MinimizeBox = false;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reverse of changeFormSettings: the panel moves freely and gets its minimize box back,
        /// which WndProc turns into a hide.
        /// </summary>
        private void resetFormSetttings()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new FormSettingDelegate(resetFormSetttings), new object[] { });
                    return;
                }

                IsDocked = false;
                this.MinimizeBox = true;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Runs every second on the UI thread. When the helper exists but lost the window and the
        /// window is running again, it re-subscribes and, for real timer ticks with a non-null
        /// sender, requests an immediate event so the panel re-attaches. While the window is known
        /// it only calls isRainBowRunning and ignores the result.
        /// </summary>
        private void timer_RainbowChecker_Tick(object sender, EventArgs e)
        {
            if (isprocessing)
            {
                return;
            }

            isprocessing = true;

            try
            {
                //When rainbow is reopened after app is started
                if (objhelper != null && objhelper.isRainbowFound == false && objhelper.isRainBowRunning())
                {
                    objhelper.Subscribe();
                    if (sender != null)
                        objhelper.RiseLocationChangedEvent(12345);
                }
                else if (objhelper != null && objhelper.isRainbowFound)
                {
                    objhelper.isRainBowRunning();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteException(ex);
            }
            finally
            {
                isprocessing = false;
            }
        }

        /// <summary>
        /// Reached from WndProc on message 0xA1; clearing the flag makes the next size or location
        /// change count as the user's own.
        /// </summary>
        private void FormMain_KeyPressed_OnBorder()
        {
            try
            {
                isLocationChangedByRainBow = false;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Keeps the overlay over the form, then, when the user resized a docked panel while the
        /// window runs in normal state, mirrors the new height to that window. Heights under 50 are
        /// ignored, heights under FormMinHeight are raised to 450, which raises Resize again, and
        /// an unchanged FormHeight skips the mirror. The MaxWidth clamp runs on every Resize
        /// regardless of docking.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                SizeLocationChange_OpacityForm();

                var rainbow_running = objhelper != null && objhelper.isRainBowRunning();

                if (IsDocked
                    && isLocationChangedByRainBow == false
                    && objhelper != null
                    && objhelper.isRainbowFound
                    && rainbow_running
                    && LastState == FormWindowState.Normal
                    && this.Height >= 50)
                {
                    if (FormMinHeight > this.Height)
                    {
                        this.Height = FormMinHeight;
                    }
                    else if (FormHeight != this.Height)
                    {
                        // Remembered first so the Resize raised by any later identical height does
                        // nothing.
                        FormHeight = this.Height;
                        WINDOWPLACEMENT place = objhelper.GetPlacement();
                        RECT _rec = objhelper.GetWindowLocation();

                        var _screen = Screen.FromRectangle(place.rcNormalPosition);

                        int height = Math.Abs(_rec.Bottom) - Math.Abs(_rec.Top);

                        int width = _rec.Right - _rec.Left;
                        width = Math.Abs(width);

                        Point rainbowlocation = new Point(_rec.Left, _rec.Top);

                        if (height != this.Height || (this.Location.X != rainbowlocation.X
                            || this.Location.Y != rainbowlocation.Y)
                            || this.Width > MaxWidth)
                        {
                            // The window keeps its own left edge and width but takes this panel's
                            // top and height. Example: window left 100 and width 1200, panel top
                            // 80 and height 700 give (100, 80, 1200, 700).
                            objhelper.ResizeRainBow(new Rectangle(rainbowlocation.X, this.Location.Y, width, this.Height), true);
                        }
                    }
                }

                if (this.Width > MaxWidth)// bug #RAINBOWDOCK-33
                {
                    this.Width = MaxWidth;
                }
            }
            catch (Exception Ex)
            {
                LogApp.Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Handles user drags while the other window is found, running and in normal state; a
        /// minimized window ends it early. diff_x and diff_y are the offsets from this form to the
        /// dock point. The first LocationChanged after a move made by RainBowLocationChanged only
        /// clears isLocationChangedByRainBow and returns.
        /// </summary>
        private void FormMain_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                SizeLocationChange_OpacityForm();

                if (objhelper != null && objhelper.isRainbowFound && objhelper.isRainBowRunning() && LastState == FormWindowState.Normal)
                {
                    WINDOWPLACEMENT place = objhelper.GetPlacement();

                    if (place.showCmd == 6 || place.showCmd == 2 || place.showCmd == 7)
                    {
                        return;
                    }

                    RECT _rec = objhelper.GetWindowLocation();
                    Point rainbowLocation_Dock = new Point(_rec.Right - dockingMargin, _rec.Top);

                    int diff_y = rainbowLocation_Dock.Y - this.Location.Y;
                    int diff_x = rainbowLocation_Dock.X - this.Location.X;

                    int limit_diff = 20;

                    int r_right = Math.Abs(_rec.Right);
                    int r_left = Math.Abs(_rec.Left);

                    if (isLocationChangedByRainBow)
                    {
                        isLocationChangedByRainBow = false;
                        return;
                    }

                    // Snap in: an undocked panel dropped less than 20 px from the dock point on
                    // both axes, yet off on both, is pulled onto it. Example: dock point (1290,
                    // 50) and panel at (1280, 60) give diff_x 10 and diff_y -10, so it snaps; a
                    // panel exactly aligned on either axis does not.
                    if (IsDocked == false
                        && isLocationChangedByRainBow == false
                        && (diff_y < limit_diff && diff_y > -limit_diff) && (diff_x < limit_diff && diff_x > -limit_diff)  // just little bit off doesn't need dragging mouse to dock
                        )
                    {
                        if (rainbowLocation_Dock.Y != this.Location.Y)
                        {
                            if (rainbowLocation_Dock.X != this.Location.X)
                            {
                                // Sends mouse_event with flag 0x4 and puts the cursor 80 px right
                                // and down from the dock point, then sizes the panel to the window
                                // height and places it on the dock point.
                                mouse_event(0x4, 0, 0, 0, 0);
                                SetCursorPos(rainbowLocation_Dock.X + 80, rainbowLocation_Dock.Y + 80);

                                int height = Math.Abs(_rec.Bottom) - Math.Abs(_rec.Top);
                                this.Height = height;
                                this.Location = rainbowLocation_Dock;

                                // IsDocked becomes true only after 300 ms on a background thread,
                                // so the release check below cannot fire for moves in that span;
                                // changeFormSettings marshals itself back to the UI thread.
                                var t = new Thread(() =>
                                {
                                    Thread.Sleep(300);//0.3 second
                                    changeFormSettings();
                                });

                                t.Start();
                            }
                        }
                    }

                    // Snap out: a docked panel moved more than 22 px from the dock point on either
                    // axis is released. Offsets between 20 and 22 px neither snap nor release,
                    // which keeps the two checks from toggling each other. Example: dragging 30 px
                    // left gives diff_x 30 and undocks.
                    if (IsDocked && isLocationChangedByRainBow == false)
                    {
                        if ((diff_y > limit_diff + 2 || diff_y < -(limit_diff + 2) || (diff_x > limit_diff + 2 || diff_x < -(limit_diff + 2))))
                        {
                            resetFormSetttings();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion docking

        #endregion method

        #region On_Click Methods

        /// <summary>
        /// Builds the apps menu popup once from the constructor; the same container is shown and
        /// hidden afterwards.
        /// </summary>
        private void Tool_Menu_Apps_Initialize()
        {
            m_popedContainerFor_Menu_Apps = new ContextMenuCustom_Main_Menu_UC();
            m_popedContainerFor_Menu_Apps.ContextMenuCustom_Hide += new EventHandler(Tool_Menu_Main_Hide);
            m_poperContainerFor_Menu_Apps = new SuperContextMenu.PoperContainer(m_popedContainerFor_Menu_Apps);
        }

        /// <summary>
        /// Left button only; the popup opens anchored on lbl_Menu_Apps.
        /// </summary>
        private void lbl_Menu_Apps_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_poperContainerFor_Menu_Apps.Show(lbl_Menu_Apps);
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private void Tool_Menu_Main_Hide(object sender, EventArgs e)
        {
            try
            {
                m_poperContainerFor_Menu_Apps.Hide();
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Both the Home label and its image are wired to this handler.
        /// </summary>
        private void lbl_HomeMenuImg_Click(object sender, EventArgs e)
        {
            try
            {
                controller.ShowTab_UserControl(Tabs.Home);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private void lbl_Settings_MenuImg_Click(object sender, EventArgs e)
        {
            try
            {
                controller.ShowTab_UserControl(Tabs.Settings);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Opens the page whose Tabs name equals the SelectedApp string; any other value leaves the
        /// current page showing.
        /// </summary>
        private void uControl_Menu1_Click(object sender, EventArgs e)
        {
            try
            {
                if (controller.mainSettings.SelectedApp == Tabs.ACD.ToString())
                {
                    controller.ShowTab_UserControl(Tabs.ACD);
                }
                else if (controller.mainSettings.SelectedApp == Tabs.BLF.ToString())
                {
                    controller.ShowTab_UserControl(Tabs.BLF);
                }
                else if (controller.mainSettings.SelectedApp == Tabs.CRM.ToString())
                {
                    controller.ShowTab_UserControl(Tabs.CRM);
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private void btn_Test_Click(object sender, EventArgs e)
        {
            try
            {
                var q = new TestClass();
                q.Test2();
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion On_Click Methods

        #region Opacity Form

        private delegate void DOpacityForm(Form _form);

        /// <summary>
        /// Each call creates a new FormOpacity owned by this form for the given dialog, replaces
        /// the reference and marks the overlay open.
        /// </summary>
        public void ShowOpacityForm(Form _OpenedForm)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DOpacityForm(ShowOpacityForm), new object[] { _OpenedForm });
                    return;
                }
                Opacityform = new FormOpacity(this, _OpenedForm);
                Opacityform.Show(this);

                isOpacity_formOpened = true;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void DCloseOpacityForm();

        /// <summary>
        /// The flag is cleared before CloseForm so size and location changes stop reaching the
        /// overlay even if closing fails.
        /// </summary>
        public void CloseOpacityForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DCloseOpacityForm(CloseOpacityForm), new object[] { });
                    return;
                }
                isOpacity_formOpened = false;

                Opacityform.CloseForm();
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Opacity Form

        #region Rainbow Error_Form

        private delegate void DSizeLocationChange_OpacityForm();

        /// <summary>
        /// Called from both Resize and LocationChanged; while the overlay is open it lets it follow
        /// the panel and then raises FormOpacity_SizeLocation_Changed.
        /// </summary>
        private void SizeLocationChange_OpacityForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DSizeLocationChange_OpacityForm(SizeLocationChange_OpacityForm), new object[] { });
                    return;
                }
                if (isOpacity_formOpened)
                {
                    Opacityform.onSizeLocationChange();
                    FormOpacity_SizeLocation_Changed(this, new EventArgs());
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Remembers a dialog to re-show whenever the panel becomes visible again, such as after
        /// the other window is restored.
        /// </summary>
        public void SetOpenedForm(Form _OpenedForm)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DOpacityForm(SetOpenedForm), new object[] { _OpenedForm });
                    return;
                }
                OpenedForm = _OpenedForm;
                KeepOpenedForm = true;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        public void ClearOpenedForm()
        {
            try
            {
                OpenedForm = null;
                KeepOpenedForm = false;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// On show, with a remembered form, casts it to MsgError_DialogForm and asks the controller
        /// to show its error code again; on hide, closes the overlay so it does not stay over a
        /// hidden panel.
        /// </summary>
        private void FormMain_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible && KeepOpenedForm)
                {
                    int error_Code = ((MsgError_DialogForm)OpenedForm).errCode;

                    controller.Show_ErrorMsgShowForm(error_Code);
                }
                else if (!this.Visible && isOpacity_formOpened)
                {
                    CloseOpacityForm();
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Rainbow Error_Form

        #region MessageBanner

        private delegate void DMessageBanner(string _str);

        /// <summary>
        /// Creates the top-docked banner on the first call with a fixed reconnect text and adds it
        /// to the form; later calls show it again and bring it in front of the other controls.
        /// </summary>
        public void ShowMessageBanner(string _text)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DMessageBanner(ShowMessageBanner), new object[] { _text });
                    return;
                }
                if (messageBanner == null)
                {
                    messageBanner = new Label();
                    messageBanner.AutoEllipsis = true;
                    messageBanner.Location = new Point(0, 0);
                    messageBanner.Margin = new Padding(0);
                    messageBanner.Size = new Size(280, 60);
                    messageBanner.Dock = DockStyle.Top;
                    messageBanner.BackColor = Color.FromArgb(223, 169, 65);
                    messageBanner.ForeColor = Color.Black;
                    messageBanner.Dock = DockStyle.Top;
                    messageBanner.Text = "Reconnecting to rainbow.";
                    messageBanner.TextAlign = ContentAlignment.MiddleCenter;
                    messageBanner.Show();
                    messageBanner.BringToFront();
                    Controls.Add(messageBanner);
                }
                else
                {
                    messageBanner.Show();
                    messageBanner.BringToFront();
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void DCloseMessageBanner();

        /// <summary>
        /// Hides the banner but keeps it for reuse by ShowMessageBanner.
        /// </summary>
        public void CloseMessageBanner()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DCloseMessageBanner(CloseMessageBanner), new object[] { });
                    return;
                }

                messageBanner.Hide();
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion MessageBanner

        #region Notify_ContextMenu

        /// <summary>
        /// The tray Logout always clears the saved credentials.
        /// </summary>
        private void menuItem_Logout_Click(object sender, EventArgs e)
        {
            try
            {
                Logout_App(true);
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Non-right clicks open Preferences; right clicks are left to the tray's ContextMenuStrip.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            try
            {
                if (e is MouseEventArgs && ((MouseEventArgs)e).Button != System.Windows.Forms.MouseButtons.Right)
                {
                    menuItem_Preferences_Click(null, null);
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Brings the panel back from the tray. After a close turned into a hide, docking is
        /// restarted first. When docked, the other window is restored too: maximized if it was last
        /// maximized, otherwise shown without activation, and a maximized restore requests a fresh
        /// event so the panel follows the new layout.
        /// </summary>
        private void menuItem_Preferences_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (isHide)
                    {
                        Start_DockingHelper();
                        isHide = false;
                    }
                    ShowFormOnScreenTop();

                    if (objhelper != null && objhelper.isRainbowFound && IsDocked)
                    {
                        objhelper.showNormalRainBow(LastState == FormWindowState.Maximized ? (int)SW_MAXIMIZE : (int)SW_SHOWNOACTIVATE);

                        if (LastState == FormWindowState.Maximized)
                        {
                            objhelper.RiseLocationChangedEvent(12345);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Set only by the Exit item; FormMain_FormClosing cancels every close while it is false.
        /// </summary>
        public static bool isClosing_OnExit = false;

        private void menuItem_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                isClosing_OnExit = true;
                Close();
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Notify_ContextMenu

        #region Exiting

        /// <summary>
        /// Any close not started from Exit is cancelled and becomes a hide with docking stopped;
        /// isHide tells Preferences to restart it. The exit path closes everything once, saves
        /// geometry, removes the tray icon so it does not linger, unsubscribes from power events
        /// and ends the process with exit code 0.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (isClosing_OnExit == false)
                {
                    e.Cancel = true;
                    isHide = true;
                    Stop_DockingHelper();
                    this.Hide();
                }
                // Application.Exit below raises this event again (on Mono it recursed for ever);
                // the exit work runs once.
                else if (!isCloseAllCalled)
                {
                    try
                    {
                        if (!isCloseAllCalled)
                        {
                            isCloseAllCalled = true;
                            controller.CloseAll_Rbw();
                        }
                    }
                    catch (Exception) { }

                    saveFormSettings();
                    try
                    {
                        notifyIcon1.Visible = false;
                        notifyIcon1.Icon.Dispose();
                        notifyIcon1.Dispose();

                        SystemEvents.PowerModeChanged -= OnPowerModeChange;
                    }
                    catch (Exception)
                    {
                        //ignore error
                    }
                    Application.Exit();
                    Environment.Exit(0);
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Exiting

        private delegate void Delegate_menuItem_Logout(bool Enable);

        /// <summary>
        /// Marshalled to the UI thread so callers on other threads can enable or disable the tray
        /// Logout item.
        /// </summary>
        public void Enable_menuItem_Logout(bool isEnable)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Delegate_menuItem_Logout(Enable_menuItem_Logout), new object[] { isEnable });
                    return;
                }
                this.menuItem_Logout.Enabled = isEnable;
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        private delegate void DShowMainForm(bool _IsShow);

        /// <summary>
        /// Marshalled to the UI thread; showing goes through ShowFormOnScreenTop, so it can be held
        /// back while a web popup stays on top.
        /// </summary>
        public void ShowMainForm(bool IsShow)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DShowMainForm(ShowMainForm), new object[] { IsShow });
                    return;
                }

                if (IsShow)
                {
                    ShowFormOnScreenTop();
                }
                else
                {
                    this.Hide();
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Setting TopMost, showing, then restoring AlwaysOnTop lifts the panel to the front once
        /// without pinning it unless configured. Does nothing while a web popup wants to stay on
        /// top, so the panel does not cover it.
        /// </summary>
        private void ShowFormOnScreenTop()
        {
            try
            {
                if (isTopMostOk())
                {
                    this.TopMost = true;
                    this.Show();
                    this.TopMost = AlwaysOnTop;
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Defaults to true, so an exception from the popup query still lets the panel come
        /// forward.
        /// </summary>
        private bool isTopMostOk()
        {
            bool isOk = true;
            try
            {
                if (WebPage_Popup.isKeepPopupOnTop())
                {
                    isOk = false;
                }
            }
            catch (Exception Ex)
            {
                Log4Net.WriteLog(Ex.ToString(), LogType.ERROR);
            }

            return isOk;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container holds the tray icon, its menu and the timer, so they are
        /// disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The one-second timer_RainbowChecker is enabled here, KeyPreview routes key presses to
        /// FormMain_KeyPress, the maximize box is off, AutoScaleMode None turns off automatic
        /// scaling, and sizes and texts come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tLP_Menu = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Menu_Apps = new System.Windows.Forms.Label();
            this.panel_ACD_Menu = new System.Windows.Forms.Panel();
            this.uControl_Menu1 = new RainbowDockDesktopApp.Main_Data.UControl_Menu();
            this.panel_HomeMenu = new System.Windows.Forms.Panel();
            this.lbl_HomeMenu = new System.Windows.Forms.Label();
            this.lbl_HomeMenuImg = new System.Windows.Forms.Label();
            this.panel_Settings_Menu = new System.Windows.Forms.Panel();
            this.lbl_Settings_Menu = new System.Windows.Forms.Label();
            this.lbl_Settings_MenuImg = new System.Windows.Forms.Label();
            this.btn_Test = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem_Preferences = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Logout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_RainbowChecker = new System.Windows.Forms.Timer(this.components);
            this.uControl_ACD_Login1 = new RainbowDockDesktopApp.Tab_ACD.UControl_ACD_Login();
            this.uControl_ACD1 = new RainbowDockDesktopApp.Tab_ACD.UControl_ACD();
            this.uControl_LicenseError1 = new RainbowDockDesktopApp.Main_Data.UControl_LicenseError();
            this.uControl_BLF1 = new RainbowDockDesktopApp.Tab_BLF.UControl_BLF();
            this.uControl_Settings1 = new RainbowDockDesktopApp.Tab_Settings.UControl_Settings();
            this.uControl_LoginMain1 = new RainbowDockDesktopApp.Main_Data.UControl_LoginMain();
            this.uControl_Home1 = new RainbowDockDesktopApp.Tab_Settings.UControl_Home();
            this.uControl_CRM1 = new RainbowDockDesktopApp.Tab_CRM.UControl_CRM();
            this.tLP_Menu.SuspendLayout();
            this.panel_ACD_Menu.SuspendLayout();
            this.panel_HomeMenu.SuspendLayout();
            this.panel_Settings_Menu.SuspendLayout();
            this.cms_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLP_Menu
            // 
            this.tLP_Menu.BackColor = System.Drawing.Color.FromArgb(0, 133, 202);
            resources.ApplyResources(this.tLP_Menu, "tLP_Menu");
            this.tLP_Menu.Controls.Add(this.lbl_Menu_Apps, 3, 0);
            this.tLP_Menu.Controls.Add(this.panel_ACD_Menu, 1, 0);
            this.tLP_Menu.Controls.Add(this.panel_HomeMenu, 0, 0);
            this.tLP_Menu.Controls.Add(this.panel_Settings_Menu, 2, 0);
            this.tLP_Menu.Name = "tLP_Menu";
            // 
            // lbl_Menu_Apps
            // 
            resources.ApplyResources(this.lbl_Menu_Apps, "lbl_Menu_Apps");
            this.lbl_Menu_Apps.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Menu_Apps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Menu_Apps.Image = global::RainbowDockDesktopApp.Properties.Resources.bars_solid_Menu;
            this.lbl_Menu_Apps.Name = "lbl_Menu_Apps";
            this.lbl_Menu_Apps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Menu_Apps_MouseDown);
            // 
            // panel_ACD_Menu
            // 
            this.panel_ACD_Menu.Controls.Add(this.uControl_Menu1);
            resources.ApplyResources(this.panel_ACD_Menu, "panel_ACD_Menu");
            this.panel_ACD_Menu.Name = "panel_ACD_Menu";
            // 
            // uControl_Menu1
            // 
            this.uControl_Menu1.BackColor = System.Drawing.Color.FromArgb(0, 133, 202);
            this.uControl_Menu1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uControl_Menu1, "uControl_Menu1");
            this.uControl_Menu1.Name = "uControl_Menu1";
            this.uControl_Menu1.Click += new System.EventHandler(this.uControl_Menu1_Click);
            // 
            // panel_HomeMenu
            // 
            this.panel_HomeMenu.Controls.Add(this.lbl_HomeMenu);
            this.panel_HomeMenu.Controls.Add(this.lbl_HomeMenuImg);
            resources.ApplyResources(this.panel_HomeMenu, "panel_HomeMenu");
            this.panel_HomeMenu.Name = "panel_HomeMenu";
            // 
            // lbl_HomeMenu
            // 
            resources.ApplyResources(this.lbl_HomeMenu, "lbl_HomeMenu");
            this.lbl_HomeMenu.BackColor = System.Drawing.Color.FromArgb(0, 133, 202);
            this.lbl_HomeMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_HomeMenu.ForeColor = System.Drawing.Color.White;
            this.lbl_HomeMenu.Name = "lbl_HomeMenu";
            this.lbl_HomeMenu.Click += new System.EventHandler(this.lbl_HomeMenuImg_Click);
            // 
            // lbl_HomeMenuImg
            // 
            this.lbl_HomeMenuImg.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_HomeMenuImg, "lbl_HomeMenuImg");
            this.lbl_HomeMenuImg.Image = global::RainbowDockDesktopApp.Properties.Resources.HomeManu_BlueWithBorder;
            this.lbl_HomeMenuImg.Name = "lbl_HomeMenuImg";
            this.lbl_HomeMenuImg.Click += new System.EventHandler(this.lbl_HomeMenuImg_Click);
            // 
            // panel_Settings_Menu
            // 
            this.panel_Settings_Menu.Controls.Add(this.lbl_Settings_Menu);
            this.panel_Settings_Menu.Controls.Add(this.lbl_Settings_MenuImg);
            resources.ApplyResources(this.panel_Settings_Menu, "panel_Settings_Menu");
            this.panel_Settings_Menu.Name = "panel_Settings_Menu";
            // 
            // lbl_Settings_Menu
            // 
            this.lbl_Settings_Menu.BackColor = System.Drawing.Color.FromArgb(0, 133, 202);
            this.lbl_Settings_Menu.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_Settings_Menu, "lbl_Settings_Menu");
            this.lbl_Settings_Menu.ForeColor = System.Drawing.Color.White;
            this.lbl_Settings_Menu.Name = "lbl_Settings_Menu";
            this.lbl_Settings_Menu.Click += new System.EventHandler(this.lbl_Settings_MenuImg_Click);
            // 
            // lbl_Settings_MenuImg
            // 
            this.lbl_Settings_MenuImg.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_Settings_MenuImg, "lbl_Settings_MenuImg");
            this.lbl_Settings_MenuImg.ForeColor = System.Drawing.Color.White;
            this.lbl_Settings_MenuImg.Image = global::RainbowDockDesktopApp.Properties.Resources.SettingManu_BlueWithBorder;
            this.lbl_Settings_MenuImg.Name = "lbl_Settings_MenuImg";
            this.lbl_Settings_MenuImg.Click += new System.EventHandler(this.lbl_Settings_MenuImg_Click);
            // 
            // btn_Test
            // 
            resources.ApplyResources(this.btn_Test, "btn_Test");
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.UseVisualStyleBackColor = true;
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.ContextMenuStrip = this.cms_Menu;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // cms_Menu
            // 
            this.cms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Preferences,
            this.menuItem_Logout,
            this.menuItem_Exit});
            this.cms_Menu.Name = "cms_Menu";
            resources.ApplyResources(this.cms_Menu, "cms_Menu");
            // 
            // menuItem_Preferences
            // 
            resources.ApplyResources(this.menuItem_Preferences, "menuItem_Preferences");
            this.menuItem_Preferences.Name = "menuItem_Preferences";
            this.menuItem_Preferences.Click += new System.EventHandler(this.menuItem_Preferences_Click);
            // 
            // menuItem_Logout
            // 
            resources.ApplyResources(this.menuItem_Logout, "menuItem_Logout");
            this.menuItem_Logout.Name = "menuItem_Logout";
            this.menuItem_Logout.Click += new System.EventHandler(this.menuItem_Logout_Click);
            // 
            // menuItem_Exit
            // 
            this.menuItem_Exit.Name = "menuItem_Exit";
            resources.ApplyResources(this.menuItem_Exit, "menuItem_Exit");
            this.menuItem_Exit.Click += new System.EventHandler(this.menuItem_Exit_Click);
            // 
            // timer_RainbowChecker
            // 
            this.timer_RainbowChecker.Enabled = true;
            this.timer_RainbowChecker.Interval = 1000;
            this.timer_RainbowChecker.Tick += new System.EventHandler(this.timer_RainbowChecker_Tick);
            // 
            // uControl_ACD_Login1
            // 
            resources.ApplyResources(this.uControl_ACD_Login1, "uControl_ACD_Login1");
            this.uControl_ACD_Login1.BackColor = System.Drawing.Color.White;
            this.uControl_ACD_Login1.Name = "uControl_ACD_Login1";
            // 
            // uControl_ACD1
            // 
            resources.ApplyResources(this.uControl_ACD1, "uControl_ACD1");
            this.uControl_ACD1.BackColor = System.Drawing.Color.White;
            this.uControl_ACD1.Name = "uControl_ACD1";
            // 
            // uControl_LicenseError1
            // 
            resources.ApplyResources(this.uControl_LicenseError1, "uControl_LicenseError1");
            this.uControl_LicenseError1.BackColor = System.Drawing.Color.White;
            this.uControl_LicenseError1.Name = "uControl_LicenseError1";
            // 
            // uControl_BLF1
            // 
            resources.ApplyResources(this.uControl_BLF1, "uControl_BLF1");
            this.uControl_BLF1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.uControl_BLF1.Name = "uControl_BLF1";
            // 
            // uControl_Settings1
            // 
            resources.ApplyResources(this.uControl_Settings1, "uControl_Settings1");
            this.uControl_Settings1.BackColor = System.Drawing.Color.White;
            this.uControl_Settings1.Name = "uControl_Settings1";
            // 
            // uControl_LoginMain1
            // 
            this.uControl_LoginMain1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this.uControl_LoginMain1, "uControl_LoginMain1");
            this.uControl_LoginMain1.Name = "uControl_LoginMain1";
            // 
            // uControl_Home1
            // 
            resources.ApplyResources(this.uControl_Home1, "uControl_Home1");
            this.uControl_Home1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.uControl_Home1.Name = "uControl_Home1";
            // 
            // uControl_CRM1
            // 
            resources.ApplyResources(this.uControl_CRM1, "uControl_CRM1");
            this.uControl_CRM1.BackColor = System.Drawing.Color.White;
            this.uControl_CRM1.Name = "uControl_CRM1";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_Test);
            this.Controls.Add(this.tLP_Menu);
            this.Controls.Add(this.uControl_ACD1);
            this.Controls.Add(this.uControl_CRM1);
            this.Controls.Add(this.uControl_LicenseError1);
            this.Controls.Add(this.uControl_BLF1);
            this.Controls.Add(this.uControl_Settings1);
            this.Controls.Add(this.uControl_Home1);
            this.Controls.Add(this.uControl_ACD_Login1);
            this.Controls.Add(this.uControl_LoginMain1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.LocationChanged += new System.EventHandler(this.FormMain_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.FormMain_VisibleChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.tLP_Menu.ResumeLayout(false);
            this.panel_ACD_Menu.ResumeLayout(false);
            this.panel_HomeMenu.ResumeLayout(false);
            this.panel_Settings_Menu.ResumeLayout(false);
            this.cms_Menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Page controls and menu labels are public so code holding this form can reach them.
        /// </summary>
        public RainbowDockDesktopApp.Tab_ACD.UControl_ACD_Login uControl_ACD_Login1;
        public RainbowDockDesktopApp.Tab_ACD.UControl_ACD uControl_ACD1;
        public RainbowDockDesktopApp.Tab_Settings.UControl_Settings uControl_Settings1;
        public System.Windows.Forms.Label lbl_Settings_MenuImg;
        public System.Windows.Forms.Label lbl_HomeMenuImg;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip cms_Menu;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Preferences;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Logout;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Exit;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Timer timer_RainbowChecker;
        public RainbowDockDesktopApp.Tab_Settings.UControl_Home uControl_Home1;
        private System.Windows.Forms.Panel panel_ACD_Menu;
        private System.Windows.Forms.Panel panel_HomeMenu;
        private System.Windows.Forms.Panel panel_Settings_Menu;
        public System.Windows.Forms.Label lbl_HomeMenu;
        public System.Windows.Forms.Label lbl_Settings_Menu;
        public RainbowDockDesktopApp.Main_Data.UControl_LoginMain uControl_LoginMain1;
        public System.Windows.Forms.TableLayoutPanel tLP_Menu;
        public RainbowDockDesktopApp.Main_Data.UControl_LicenseError uControl_LicenseError1;
        public System.Windows.Forms.Label lbl_Menu_Apps;
        public RainbowDockDesktopApp.Main_Data.UControl_Menu uControl_Menu1;
        public RainbowDockDesktopApp.Tab_BLF.UControl_BLF uControl_BLF1;
        public RainbowDockDesktopApp.Tab_CRM.UControl_CRM uControl_CRM1;

        #endregion Designer

        #region SetCursorPos/MouseClickMove

        /// <summary>
        /// Win32 mouse input and cursor positioning, used only by the snap-in step of
        /// FormMain_LocationChanged.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy,
                       int dwData, int dwExtraInfo);

        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int X, int Y);

        #endregion SetCursorPos/MouseClickMove
    }
}
