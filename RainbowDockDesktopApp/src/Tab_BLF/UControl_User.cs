/*
 * Shows one colleague as a small clickable tile and keeps its two status icons in step with
 * presence updates and per-user call-forward settings. LoadUser fills in the name and extension. A
 * one-shot timer then runs Set_Initials_AfterLoad on the UI thread, which paints the first icons,
 * builds the action menu, sets the tooltip and enables dropping. Each SetUser_WRT_Presence call
 * stores the presence, works out BLFStatus and RainbowStatus, lets an active forwarding or
 * do-not-disturb setting override the phone icon, and rebuilds the tooltip from those two strings.
 * Mouse-down handling tells one press from two: one opens the menu after the system double-click
 * time, two place a call at once, and a drop also places a call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LogApp;
using RainbowDockDesktopApp.FontAwesomeData;
using Rainbow.Model;
using JsonMessagesRainbow;
using Newtonsoft.Json;
using System.Collections.Generic;
using RainbowDockDesktopApp.Properties;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public partial class UControl_User : UserControl
    {

        /// <summary>
        /// The menu content control, built for one contact in Tool_Menu_BLF_initialized; its
        /// ContextMenuCustom_Hide event closes the popup that hosts it.
        /// </summary>
        private ContextMenuCustom_User_BLF_UC m_popedContainerFor_Menu_BLF_User;
        /// <summary>
        /// Popup host wrapping the menu control; it stays null until Set_Initials_AfterLoad has
        /// run, so the single-click action has nothing to show before then.
        /// </summary>
        SuperContextMenu.PoperContainer m_poperContainerFor_Menu_BLF_User;
        /// <summary>
        /// The colleague shown here. Its id picks the contact to call, its Username keys the
        /// settings table, and a blank phonePbx means no extension, which blocks calling, dropping
        /// and the available icon.
        /// </summary>
        public UsersEntity bLFUser;

        BLFGroupEntity bLFGroup;//BLF contains group//
        /// <summary>
        /// Settings entry seen at the last SetUser_WRT_UserSettings pass, or null if the user had
        /// none; is_UserSettings_Changed compares the live table against it.
        /// </summary>
        Rbw_UserSetting userSetting;//UserSettings same as groupSettings of SubTabs//

        Cell Cell_User = new Cell();


        /// <summary>
        /// Serializes the status and icon updates inside SetUser_WRT_Presence, so two presence
        /// calls cannot interleave their writes to BLFStatus and the images.
        /// </summary>
        object lockObject = new object();
        /// <summary>
        /// One of "Unknown", "Available", "Busy On Rainbow Client", "Busy On Phone", "Do Not
        /// Disturb" or "Call Forwarding". Hover, drag and tooltip code all branch on these exact
        /// strings, so changing a literal means changing it everywhere.
        /// </summary>
        string BLFStatus = "Unknown";
        /// <summary>
        /// Kept in lower case so it can be compared with lower-cased PRESENCELEVEL names; it reads
        /// offline until the first presence arrives.
        /// </summary>
        string RainbowStatus = PRESENCELEVEL.Offline.ToString().ToLower();

        /// <summary>
        /// State for telling single from double clicks: the time and area of the first press,
        /// whether a second press is awaited, and the timer that fires the single-click action if
        /// no second press comes.
        /// </summary>
        DateTime _lastClick;
        bool _inDoubleClick;
        Rectangle _doubleClickArea;
        TimeSpan _doubleClickMaxTime;
        Action _doubleClickAction;
        Action _singleClickAction;
        Timer _clickTimer;

        #region Constructor

        /// <summary>
        /// Builds the labels, then sets the click timer to the system double-click time, so a
        /// single click is acted on only after that window passes without a second press.
        /// </summary>
        public UControl_User()
        {
            try
            {
                InitializeComponent();
                // Overrides the gray back color set in the designer so the presence dot blends
                // with the white tile.
                lbl_RainbowStatus.BackColor = Color.White;

                _doubleClickMaxTime =
                    TimeSpan.FromMilliseconds(SystemInformation.DoubleClickTime);
                _clickTimer = new Timer();
                _clickTimer.Interval = SystemInformation.DoubleClickTime;
                _clickTimer.Tick += ClickTimer_Tick;

                // Both actions ignore their event arguments, so null is passed; the single action
                // opens the menu and the double action places the call.
                _singleClickAction = () => UControl_User_MouseClick(null, null);
                _doubleClickAction = () => UControl_User_MouseDoubleClick(null, null);//delegate assignment//
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion


        #region Mouse Single & double click handlers

        /// <summary>
        /// Fires only when no second press arrived within the double-click time. It clears the
        /// pending state and stops the timer first, so the tick runs once per click.
        /// </summary>
        private void ClickTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _inDoubleClick = false;
                _clickTimer.Stop();
                _singleClickAction();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Shared by the tile and all four labels. The first left press starts the timer and
        /// records the time and area. The next press either completes a double click or, if it
        /// comes too late or too far away, only cancels the pending state, while the running timer
        /// still delivers the single click.
        /// </summary>
        private void UControl_User_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (_inDoubleClick)
                    {
                        _inDoubleClick = false;
                        TimeSpan span = DateTime.Now - _lastClick;
                        // Both checks must pass; a second press outside the area, for instance,
                        // leaves the timer running, so the menu still opens instead of a call
                        // being placed.
                        if (_doubleClickArea.Contains(e.Location) && span < _doubleClickMaxTime)
                        {
                            _clickTimer.Stop();
                            _doubleClickAction();
                        }
                    }
                    else
                    {
                        // Stopping before starting restarts the interval from this press instead
                        // of continuing an earlier count.
                        _clickTimer.Stop();
                        _clickTimer.Start();
                        _lastClick = DateTime.Now;
                        _inDoubleClick = true;
                        //The Size structure represents an ordered pair of integers, which are usually a width and a height. 
                        //int DoubleClickSize - The width and height of the rectangle associated with a double-click of the mouse, in pixels.
                        Size sz = new Size(SystemInformation.DoubleClickSize.Width / 2, SystemInformation.DoubleClickSize.Height / 2);
                        // Centers the double-click rectangle on the press. With a 4x4 system size,
                        // sz is 2x2, and a press at (10,10) gives a rectangle starting at (8,8) of
                        // size 4x4, covering x and y from 8 to 11.
                        _doubleClickArea = new Rectangle(e.Location - sz, SystemInformation.DoubleClickSize);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reached through the click timer; the popup is anchored to the phone-state icon.
        /// </summary>
        private void UControl_User_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                m_poperContainerFor_Menu_BLF_User.Show(lbl_BLFStatus_Img);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reached from MouseDown on a completed double click, not from a Windows Forms
        /// double-click event.
        /// </summary>
        private void UControl_User_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Call_User_Ext();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);

            }
        }

        #endregion


        #region BLF Calling

        /// <summary>
        /// Shared by double click and drop. It looks up this user's contact by id in the
        /// controller's full contact list and asks the calls controller to dial that contact's PBX
        /// number as an extension; a blank extension only writes a log line.
        /// </summary>
        private void Call_User_Ext()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(bLFUser.phonePbx))
                {
                    List<BLFContactCls> bLFContacts = FormMain.controller.BLFTab_Controller.bLFContacts_All;
                    // The contact found here, not bLFUser, supplies the number and the contact
                    // passed to MakeCall.
                    BLFContactCls bLFContactToCall = BLF_HelperMethods.Select_RbwContact(bLFUser.id, bLFContacts);

                    FormMain.controller.BLFTab_Controller
                        .bLF_Calls_Controller
                        .MakeCall(bLFContactToCall.Phone_PBX, "Extension", bLFContactToCall.contact_Rbw);
                }
                else
                {
                    Log4Net.WriteLog("BLFStatus is Unknown so could not make call to : "
                        + bLFUser.DisplayName, LogType.INFO);
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);

            }
        }


        #endregion


        #region Load User

        /// <summary>
        /// Called once the tile is placed. Only the cheap label text is set here, and the rest
        /// waits for timer_Load; the number label shows the abbreviation, a space, then phonePbx.
        /// </summary>
        public void LoadUser(UsersEntity _BLFUser, BLFGroupEntity _BLFGroup, Cell _cell)
        {

            try
            {

                this.bLFUser = _BLFUser;
                this.bLFGroup = _BLFGroup;
                Cell_User = _cell;

                lbl_ExtName.Text = _BLFUser.DisplayName;
                String ext_Abbrv = Constants_BLF.Get_Ext_Abbrv();
                lbl_ExtNo.Text = ext_Abbrv + " " + _BLFUser.phonePbx;

                // Defers the presence, menu and tooltip setup to a later tick of the message loop;
                // the designer leaves the interval at the timer's default.
                timer_Load.Start();

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }



        }

        private void timer_Load_Tick(object sender, EventArgs e)
        {
            try
            {
                Log4Net.WriteLog("timer_Load_Tick - User:  " + bLFUser.DisplayName, LogType.INFO);

                // Stops the timer before the setup so the load work runs only once for each
                // LoadUser call.
                timer_Load.Stop();

                Set_Initials_AfterLoad();

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        /// <summary>
        /// Public and marshals itself: when called off the UI thread it re-enters through Invoke,
        /// which blocks until the UI thread has run the body.
        /// </summary>
        public void Set_Initials_AfterLoad()
        {

            try
            {
                //Before If : This is normal. When initiate and then create handle, Form.InvokeRequired returns false if it checks on the Form, but true if it checks from the Control==> unless the control has form handle, in which case it will return false too!
                //http://stackoverflow.com/questions/18556391/form-invokerequired-returns-false-in-c-sharp
                if (this.InvokeRequired)
                {
                    this.Invoke(new DSet_Initials_AfterLoad(Set_Initials_AfterLoad));
                }
                else
                {
                    // Paints the icons first, so the menu and tooltip built next see the status
                    // strings derived from any presence already received.
                    Set_Initial_Presence();

                    List<BLFContactCls> bLFContacts = FormMain.controller.BLFTab_Controller.bLFContacts_All;
                    BLFContactCls bLFContact = BLF_HelperMethods.Select_RbwContact(bLFUser.id, bLFContacts);
                    // Until this runs, the single-click action has no popup to show.
                    Tool_Menu_BLF_initialized(bLFContact);//all tool menus are initializing at this point//

                    Set_ToolTip(bLFUser);
                    // Drop targets are turned on only here, after load, so a drop onto a tile that
                    // is still loading is refused.
                    AllowDragDrop();


                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }

        //////////////////////////////////////////DELEGATE///////////////////////////////////////////////////
        private delegate void DSet_Initials_AfterLoad();//must declare delegate
        /////////////////////////////////////////////////////////////////////////////////////////////////

        #endregion Load User



        public void Set_Initial_Presence()
        {
            try
            {
                // Resets both icons to the unknown look and the gray cross before anything is
                // known.
                lbl_BLFStatus_Img.Image = Resources.BLF_Unknown;
                lbl_RainbowStatus.BackColor = Color.White;

                Image image_circle_times = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Times_Gray();
                lbl_RainbowStatus.Image = image_circle_times;


                // A presence that arrived before loading finished is reapplied here, so the reset
                // above does not lose it.
                if (Presence_Current != null)
                {
                    SetUser_WRT_Presence(Presence_Current);
                }


            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }



        /// <summary>
        /// Called when settings may have changed. It repaints with the last presence only if this
        /// user's forward setting differs, and does nothing before any presence has arrived.
        /// </summary>
        public void ReSetUser_WRT_Presence()
        {
            try
            {

                if (Presence_Current != null)
                {
                    if (is_UserSettings_Changed())
                    {
                        SetUser_WRT_Presence(Presence_Current);
                    }
                }


            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }


        //////////////////////////////////////////////////////////////////////////////////////////////////////////
        private bool isCallInitiated = false;
        /// <summary>
        /// The last presence applied; Set_Initial_Presence and ReSetUser_WRT_Presence reuse it to
        /// repaint without a new update.
        /// </summary>
        Presence Presence_Current;
        /// <summary>
        /// Works out both statuses from one presence. The Rainbow dot follows the level: online is
        /// green, away amber, busy and dnd red, and anything else a gray cross. The phone icon
        /// starts as unknown or, with an extension, available, and the rules below raise it to
        /// busy-on-client or busy-on-phone before the forwarding settings get the last word.
        /// </summary>
        public void SetUser_WRT_Presence(Presence _presence)
        {

            try
            {
                Presence_Current = _presence;

                // Reset on every call so a status from the previous presence never carries over.
                BLFStatus = "Unknown";
                RainbowStatus = _presence.PresenceLevel;

                //Phone - BLF_Status
                String phoneState = Constants_BLF.Get_StringValue(_presence.PresencePhoneState);

                //Rainbow - PRESENCE_DETAILS
                String presenceDetails = Constants_BLF.Get_StringValue(_presence.PresenceDetails).ToLower();

                lock (lockObject)
                {
                    RainbowStatus = RainbowStatus.ToLower();

                    lbl_BLFStatus_Img.Image = Resources.BLF_Unknown;
                    // Only users with an extension can be anything other than Unknown.
                    if (!string.IsNullOrWhiteSpace(bLFUser.phonePbx))
                    {
                        BLFStatus = "Available";
                        lbl_BLFStatus_Img.Image = Resources.BLF_Available;
                    }

                    if (RainbowStatus == PRESENCELEVEL.Online.ToString().ToLower())
                    {
                        Image image_rainbow = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Circle_Filled(Color.FromArgb(131, 193, 127));
                        lbl_RainbowStatus.Image = image_rainbow;
                    }
                    else if (RainbowStatus == PRESENCELEVEL.Dnd.ToString().ToLower())
                    {
                        Image image_rainbow = FontAwesomeHelpr_Tab_BLF.GetImage_FW_MinusCircle_Filled_Red();
                        lbl_RainbowStatus.Image = image_rainbow;
                    }
                    else if (RainbowStatus == PRESENCELEVEL.Away.ToString().ToLower())
                    {
                        Image image_rainbow = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Circle_Filled(Color.FromArgb(252, 185, 1));
                        lbl_RainbowStatus.Image = image_rainbow;
                    }
                    else if (RainbowStatus == PRESENCELEVEL.Busy.ToString().ToLower())
                    {
                        Image image_rainbow = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Circle_Filled(Color.FromArgb(255, 1, 2));
                        lbl_RainbowStatus.Image = image_rainbow;


                        // A busy level counts as a client call only with an audio, video or
                        // sharing detail; other busy details keep the available phone icon.
                        if (!string.IsNullOrWhiteSpace(bLFUser.phonePbx))
                        {
                            if (presenceDetails == PRESENCEDETAILS.Audio.ToString().ToLower()
                            || presenceDetails == PRESENCEDETAILS.Video.ToString().ToLower() || presenceDetails == PRESENCEDETAILS.Sharing.ToString().ToLower())
                            {
                                BLFStatus = "Busy On Rainbow Client";
                                lbl_BLFStatus_Img.Image = Resources.BLF_AudioCall;
                            }
                        }

                    }
                    else if (RainbowStatus == PRESENCELEVEL.Offline.ToString().ToLower())
                    {
                        if (!string.IsNullOrWhiteSpace(bLFUser.phonePbx))
                        {
                            // With the level offline, the phone state alone reveals a desk-phone
                            // call: an initiated or established call marks the user busy on phone
                            // and shows a red dot.
                            if (phoneState == "EVT_SERVICE_INITIATED" || phoneState == "EVT_ESTABLISHED")
                            {
                                // Records that a call was seen, so the clearing states below are
                                // acted on only after a call and not on every offline update.
                                isCallInitiated = true;
                                Image image_rainbow = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Circle_Filled(Color.FromArgb(255, 1, 2));
                                lbl_RainbowStatus.Image = image_rainbow;

                                BLFStatus = "Busy On Phone";
                                lbl_BLFStatus_Img.Image = Resources.BLF_PhoneCall;
                            }
                            else
                            {
                                if (isCallInitiated)
                                {
                                    // When the call ends, the flag is cleared and a fresh presence
                                    // is requested from the controller; this pass leaves both
                                    // icons as the previous update set them.
                                    if (phoneState == "NOT_AVAILABLE" || phoneState == "EVT_CONNECTION_CLEARED")
                                    {
                                        isCallInitiated = false;
                                        FormMain.controller.BLFTab_Controller.Get_UserPresence(bLFUser.id);
                                    }
                                    else
                                    {
                                        Image image_circle_times = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Times_Gray();
                                        lbl_RainbowStatus.Image = image_circle_times;
                                    }
                                }
                                else
                                {
                                    Image image_circle_times = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Times_Gray();
                                    lbl_RainbowStatus.Image = image_circle_times;
                                }
                            }
                        }
                        else
                        {
                            Image image_circle_times = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Times_Gray();
                            lbl_RainbowStatus.Image = image_circle_times;
                        }
                    }
                    else
                    {
                        Image image_circle_times = FontAwesomeHelpr_Tab_BLF.GetImage_FW_Times_Gray();
                        lbl_RainbowStatus.Image = image_circle_times;
                    }


                    //after presence set we are reseting images according to UserSettings of each user// 
                    SetUser_WRT_UserSettings();

                    // Rebuilt on every presence so the tooltip text matches the icons just set.
                    Set_ToolTip(bLFUser);
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }




        /// <summary>
        /// Applies this user's call-forward setting over the phone icon and records which settings
        /// entry was used. For example, CallForward_Status JSON with Activated true and PhoneNumber
        /// "DONOTDISTURB" gives the do-not-disturb icon. Activated true with any other number gives
        /// the forwarding icon, and Activated false leaves the icon from the presence pass.
        /// </summary>
        private void SetUser_WRT_UserSettings()
        {
            try
            {

                Rbw_UserSetting user_setting = null;
                if (FormMain.controller.mainSettings.AllUsersSettings != null)
                {
                    //Clone Hashtable, to dont get error as we are enumerating it in a sub thread//
                    //https://social.msdn.microsoft.com/Forums/vstudio/en-US/de24c8de-c9a0-4f45-8540-33fffbc4eaee/iteration-through-hashtable-within-lock?forum=netfxbcl//
                    Hashtable AllUsersSettings = (Hashtable)FormMain.controller.mainSettings.AllUsersSettings.Clone();
                    // Settings are keyed by Username, not by id.
                    if (AllUsersSettings.Contains(bLFUser.Username))
                    {
                        Rbw_UserSetting userSetting = JsonConvert.DeserializeObject<Rbw_UserSetting>(AllUsersSettings[bLFUser.Username].ToString());
                        // The setting holds forwarding as a JSON string, which is deserialized on
                        // every pass.
                        Rainbow.Model.CallForwardStatus callForward_Status = JsonConvert.DeserializeObject<Rainbow.Model.CallForwardStatus>(userSetting.CallForward_Status);
                        if (callForward_Status.Activated)
                        {
                            if (!string.IsNullOrWhiteSpace(callForward_Status.PhoneNumber) && callForward_Status.PhoneNumber == "DONOTDISTURB")
                            {
                                BLFStatus = "Do Not Disturb";
                                lbl_BLFStatus_Img.Image = Resources.BLF_DND_Ext;
                            }
                            else
                            {
                                BLFStatus = "Call Forwarding";
                                lbl_BLFStatus_Img.Image = Resources.BLF_CFWD;
                            }

                        }

                        user_setting = userSetting;

                    }
                }

                // Null when the table is missing or has no entry for this user, which
                // is_UserSettings_Changed treats as having no setting.
                this.userSetting = user_setting;

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reports whether the live settings differ from those last applied, comparing only the
        /// CallForward_Status strings. A null cache with a live entry gives true, and equal strings
        /// give false. No live entry and no cached entry gives false, while no live entry but a
        /// cached one gives true. Any exception, including one from a missing table, yields false.
        /// </summary>
        private bool is_UserSettings_Changed()
        {
            bool isChanged = false;
            try
            {
                Rbw_UserSetting curentuserSetting = this.userSetting;
                Hashtable AllUsersSettings = (Hashtable)FormMain.controller.mainSettings.AllUsersSettings.Clone();
                // Starts as true so that every case not shown to be equal below counts as a
                // change.
                bool isAnyChange = true;//init with true, not to skip check//
                if (AllUsersSettings.Contains(bLFUser.Username))
                {
                    Rbw_UserSetting updatedUserSetting = JsonConvert.DeserializeObject<Rbw_UserSetting>(AllUsersSettings[bLFUser.Username].ToString());
                    // An ordinal comparison of the JSON texts, so the same values written with
                    // different spacing or key order still count as changed.
                    if (curentuserSetting != null && (curentuserSetting.CallForward_Status == updatedUserSetting.CallForward_Status))
                    {
                        isAnyChange = false;
                    }
                }
                else
                {
                    if (curentuserSetting == null)//revert isAnyChange//
                    {
                        isAnyChange = false;
                    }
                }

                if (isAnyChange)
                {
                    isChanged = true;
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return isChanged;
        }


        #region Mouse Hover Events & Indication

        /// <summary>
        /// Hover shades the tile and the dot gray. The phone icon swaps to its hovered image only
        /// when Available, so busy, forwarding and do-not-disturb icons stay visible.
        /// </summary>
        private void UControl_User_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                lbl_RainbowStatus.BackColor = Color.FromArgb(222, 220, 221);
                this.BackColor = Color.FromArgb(222, 220, 221);
                if (BLFStatus == "Available")
                {
                    lbl_BLFStatus_Img.Image = Resources.BLF_IconHovered;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void UControl_User_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbl_RainbowStatus.BackColor = Color.White;
                this.BackColor = Color.White;
                if (BLFStatus == "Available")
                {
                    lbl_BLFStatus_Img.Image = Resources.BLF_Available;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Mouse Hover Events & Indication


        #region ToolTip

        /// <summary>
        /// Gives the tile and every label the same three-line tooltip: the display name, the
        /// Rainbow status text and the phone status text, each status ending in a period. Like
        /// Set_Initials_AfterLoad, it marshals to the UI thread when needed.
        /// </summary>
        private void Set_ToolTip(UsersEntity _BLFUser)
        {
            try
            {
                //Before If : This is normal. When initiate and then create handle, Form.InvokeRequired returns false if it checks on the Form, but true if it checks from the Control==> unless the control has form handle, in which case it will return false too!
                //http://stackoverflow.com/questions/18556391/form-invokerequired-returns-false-in-c-sharp
                if (this.InvokeRequired)
                {
                    this.Invoke(new DSet_ToolTip
                        (Set_ToolTip),
                          new object[] { _BLFUser }
                    );
                }
                else
                {
                    // Both texts come from the statuses last computed, not from the argument,
                    // which supplies only the name.
                    string tt_RainbowStatus_LblText = Get_ToolTipText_RainbowStatus_LangStr(RainbowStatus);
                    string tt_BLFStatus_LblText = Get_ToolTipText_BLFStatus_LangStr(BLFStatus);

                    string tt_lvUser = _BLFUser.DisplayName + System.Environment.NewLine;
                    tt_lvUser = tt_lvUser + tt_RainbowStatus_LblText + "." + System.Environment.NewLine;
                    tt_lvUser = tt_lvUser + tt_BLFStatus_LblText + ".";

                    toolTip_User.SetToolTip(lbl_BLFStatus_Img, tt_lvUser);
                    toolTip_User.SetToolTip(lbl_ExtName, tt_lvUser);
                    toolTip_User.SetToolTip(lbl_ExtNo, tt_lvUser);
                    toolTip_User.SetToolTip(lbl_RainbowStatus, tt_lvUser);
                    toolTip_User.SetToolTip(this, tt_lvUser);
                    // Shows the tooltip even when the dock window is not active.
                    toolTip_User.ShowAlways = true;
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }


        }

        private delegate void DSet_ToolTip(UsersEntity _BLFUser_T);

        //Language Managment //
        private string Get_ToolTipText_RainbowStatus_LangStr(string _RainbowStatus)
        {
            // Maps a lower-case level to a localized resource string. An unmatched level falls
            // back to an English sentence, so "xa" becomes "Rainbow status is xa". The result
            // stays empty only if the resource lookup throws.
            string str = string.Empty;
            try
            {
                if (_RainbowStatus == PRESENCELEVEL.Offline.ToString().ToLower())
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_RainbowStatus_Offline");
                }
                else if (_RainbowStatus == PRESENCELEVEL.Online.ToString().ToLower())
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_RainbowStatus_Online");
                }
                else if (_RainbowStatus == PRESENCELEVEL.Away.ToString().ToLower())
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_RainbowStatus_Away");
                }
                else if (_RainbowStatus == PRESENCELEVEL.Dnd.ToString().ToLower())
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_RainbowStatus_Dnd");
                }
                else if (_RainbowStatus == PRESENCELEVEL.Busy.ToString().ToLower())
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_RainbowStatus_Busy");
                }
                else
                {
                    str = "Rainbow status is " + _RainbowStatus;
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return str;
        }

        //Language Managment //
        private string Get_ToolTipText_BLFStatus_LangStr(string _BLFStatus)
        {
            string str = string.Empty;
            try
            {
                // Only four statuses have resource strings; "Do Not Disturb" and "Call Forwarding"
                // reach the fallback and read, for example, "BLF status is Do Not Disturb".
                if (_BLFStatus == "Unknown")
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_BLFStatus_Unknown");
                }
                else if (_BLFStatus == "Available")
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_BLFStatus_Available");
                }
                else if (_BLFStatus == "Busy On Phone")
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_BLFStatus_BusyOnPhone");
                }
                else if (_BLFStatus == "Busy On Rainbow Client")
                {
                    str = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_BLFStatus_BusyOnRainbowClient");
                }
                else
                {
                    str = "BLF status is " + _BLFStatus;
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return str;
        }

        #endregion ToolTip

        #region Tool Menus


        /// <summary>
        /// Builds the menu for the given contact and wraps it in the popup host; each run of
        /// Set_Initials_AfterLoad replaces any earlier menu and popup.
        /// </summary>
        private void Tool_Menu_BLF_initialized(BLFContactCls _bLFContact)
        {
            try
            {
                // Instantiate our ContextMenu control/form
                m_popedContainerFor_Menu_BLF_User = new ContextMenuCustom_User_BLF_UC(_bLFContact, this);
                // Lets the menu close the popup that hosts it.
                m_popedContainerFor_Menu_BLF_User.ContextMenuCustom_Hide += Tool_Menu_BLF_User_Hide;

                m_poperContainerFor_Menu_BLF_User = new SuperContextMenu.PoperContainer(m_popedContainerFor_Menu_BLF_User);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);

            }
        }

        private void Tool_Menu_BLF_User_Hide(object sender, EventArgs e)
        {
            try
            {
                m_poperContainerFor_Menu_BLF_User.Hide();
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }

        #endregion Tool Menus

        #region Drag & Drop Methods

        /// <summary>
        /// Each label needs AllowDrop too, because a drop lands on whichever child is under the
        /// pointer; all of them share the same drag handlers.
        /// </summary>
        private void AllowDragDrop()
        {
            try
            {
                this.AllowDrop = true;
                this.lbl_BLFStatus_Img.AllowDrop = true;
                this.lbl_ExtName.AllowDrop = true;
                this.lbl_ExtNo.AllowDrop = true;
                this.lbl_RainbowStatus.AllowDrop = true;

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }



        /// <summary>
        /// The single-line border is the visual cue that the tile will accept the drop.
        /// </summary>
        void SetDragEffect(bool DragEnter)
        {
            try
            {
                if (DragEnter)
                {
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    this.BorderStyle = BorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void UControl_User_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only a tile with an extension and a known status accepts a drop. Otherwise the
                // effect stays None and Windows Forms raises no DragDrop for it. Any data is
                // accepted, since its content is never read.
                if (BLFStatus != "Unknown" && !string.IsNullOrWhiteSpace(bLFUser.phonePbx))
                {
                    e.Effect = DragDropEffects.Move;
                    SetDragEffect(true);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void UControl_User_DragLeave(object sender, EventArgs e)
        {
            try
            {
                SetDragEffect(false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The dropped data is ignored; the drop just calls this user's extension, the same way a
        /// double click does.
        /// </summary>
        private void UControl_User_DragDrop(object sender, DragEventArgs e)
        {
            try
            {

                Call_User_Ext();

                // Clears the border, since DragLeave is not raised after a completed drop.
                SetDragEffect(false);


            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        #endregion Drag & Drop Methods



    }

}
