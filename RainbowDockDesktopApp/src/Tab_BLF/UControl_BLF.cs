/*
 * Hosts the colleague-group list, contact search, message row and call-control rows of one docked
 * panel, and forwards every user action to FormMain.controller.BLFTab_Controller and its
 * bLF_Calls_Controller. The constructor builds the settings popup, SetInitials must run once
 * before use, and LoadDataTo_UserControl rebuilds the groups after login. External code pushes
 * call states through Set_CallControls and presence events through Set_UserPresence, and those
 * entry points marshal onto the UI thread or take the static lock. State shared across methods is
 * the isDataLoaded gate, the search placeholder and previous text, and the enabled flag each call
 * button keeps in its Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Reflection;
using JsonMessagesRainbow;
using RainbowDockDesktopApp.RandomClasses;
using Rainbow.DTO;
using System.Drawing;
using Microsoft.Web.WebView2.WinForms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    #region BLF Tab

    public partial class UControl_BLF : UserControl
    {
        //Variables
        private static Object LockerObj = new Object();

        /// <summary>
        /// These delegates let the public entry points re-enter themselves on the UI thread through
        /// Invoke; each one matches the signature of the method it wraps.
        /// </summary>
        private delegate void DClearData_UserControl();
        private delegate void DLoadDataTo_UserControl(JsonMessagesRainbow.UserSettings _userSettings);
        private delegate void DLoadGroups(List<BLFGroupEntity> _BLF_Groups);
        private delegate void DSet_CallControls(string _CallState, bool _TransferEnabled);
        private delegate void DShow_CallControls(bool _isShow, string _CallControlSetting);
        private delegate void D_ShowMessageRowBLF(bool is_Show, Rainbow.Model.Contact _cont);
        private delegate void DSet_UserPresence(Rainbow.Model.Presence _presence, Rainbow.Model.Contact _contact);
        private delegate void DReSet_UserPresence(Rainbow.Model.Contact _contact);

        /// <summary>
        /// Stays false before the first load and while a load is running.
        /// Set_UserPresence(presence, contact) and the settings menu do nothing while it is false.
        /// </summary>
        private bool isDataLoaded = false;
        /// <summary>
        /// Content of the settings popup. LoadDataTo_UserControl feeds it the sort order,
        /// show-on-ringing and call-control settings, and it raises ContextMenuCustom_Hide to close
        /// itself.
        /// </summary>
        private ContextMenuCustom_BLF_UC m_popedContainerFor_Menu_BLF;
        /// <summary>
        /// Container that shows the popup content anchored to lbl_Menu_BLF.
        /// </summary>
        private SuperContextMenu.PoperContainer m_poperContainerFor_Menu_BLF;
        /// <summary>
        /// Holds the localized search placeholder, which SetAllPlaceHolder fills. Get_KeyWord and
        /// Set_isSearchTextChanged treat text equal to it as "no search", so SetInitials must run
        /// before those comparisons mean anything.
        /// </summary>
        private string PH_SearchConatcts = "";
        /// <summary>
        /// Written by Set_isSearchTextChanged and read immediately afterwards by
        /// tb_Search_TextChanged; it carries no meaning between events.
        /// </summary>
        private bool isSearchTextChanged = false;
        /// <summary>
        /// Search text at the last contact redraw. It is updated only after a redraw succeeds, so a
        /// failed redraw is retried on the next keystroke.
        /// </summary>
        string Prev_Text = "";

        /// <summary>
        /// The popup is built here rather than in SetInitials, so it already exists when
        /// LoadDataTo_UserControl calls its SetInitials.
        /// </summary>
        public UControl_BLF()
        {
            try
            {
                InitializeComponent();
                Tool_Menu_BLF_initialized();
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        /// <summary>
        /// Runs on every login
        /// </summary>
        public void SetInitials()
        {
            // Initialize_CallInfos detaches its handlers before attaching them, so a second call
            // does not subscribe them twice. The steps are:
            // hide the message row, set placeholders, set tooltips and the Idle button state,
            // force the call rows hidden, and finally hook the two call slots.
            try
            {
                ShowMessageRowBLF(false, null);
                SetAllPlaceHolder();
                //Call_Controls
                Initialize_CallControls();
                // "OFF" collapses the call rows whatever isShow is. The stored setting only takes
                // effect at the next Set_CallControls, which reads it from the controller.
                string CallControlSetting = "OFF";
                ApplySettings_DB(CallControlSetting);
                //CallInfoControls
                Initialize_CallInfos();
                // The call tiles start hidden until a call comes; hidden here, on the UI thread,
                // so their handles stay this thread's.
                uControl_CallInfo1.SetCallStatus("", "", false);
                uControl_CallInfo2.SetCallStatus("", "", false);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }


        /// <summary>
        /// Only "ON" yields isShow true. Show_CallControls then decides by the setting itself. For
        /// example, "AUTO" arrives here as isShow false, so the rows hide until a call state shows
        /// them. An unrecognized string changes nothing.
        /// </summary>
        public void ApplySettings_DB(string CallControlSetting)
        {
            try
            {
                bool isShow = false;
                if (CallControlSetting == "ON")
                    isShow = true;

                Show_CallControls(isShow, CallControlSetting);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Enabled when user logs in
        /// </summary>
        /// <param name="userSettings"></param>
        public void LoadDataTo_UserControl(JsonMessagesRainbow.UserSettings userSettings)
        {
            try
             {
                 if (this.InvokeRequired)
                 {
                     // Invoke is synchronous, so the calling thread waits until the groups are
                     // rebuilt on the UI thread.
                     this.Invoke(new DLoadDataTo_UserControl(LoadDataTo_UserControl), new object[] { userSettings });
                 }
                 else
                 {
                     // Presence updates that arrive between here and the end of the load are
                     // dropped rather than applied to a half-built list. LoadGroups logs its own
                     // exceptions, so the flag still turns true if it fails. If the menu's
                     // SetInitials throws, the flag stays false, and presence and the menu stay
                     // off until the next load.
                     isDataLoaded = false;

                     LoadGroups(userSettings.BLFGroups);
                     m_popedContainerFor_Menu_BLF.SetInitials(userSettings.BLFContactsSortBy, userSettings.BLFShowOnRinging, userSettings.BLFCallControlsState);
                     isDataLoaded = true;
                 }
             }
             catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Hides the message row, which also clears the target contact and text, and removes every
        /// group. isDataLoaded is left as it is, so later presence updates just find an empty
        /// panel.
        /// </summary>
        public void ClearData_UserControl()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DClearData_UserControl(ClearData_UserControl));
                }
                else
                {
                    ShowMessageRowBLF(false, null);
                    panel_BLF_Groups.Controls.Clear();
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// New group controls are built in a side list, so the panel is cleared and refilled in one
        /// step at the end. If an entry throws inside the loop, the catch is reached before Clear
        /// and the old groups stay in place.
        /// </summary>
        private void LoadGroups(List<BLFGroupEntity> _BLFGroups)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DLoadGroups(LoadGroups), new object[] { _BLFGroups });
                }
                else
                {
                    // The same static lock guards both Set_UserPresence overloads, so another
                    // thread never enumerates panel_BLF_Groups.Controls while it is being cleared
                    // and refilled.
                    lock (LockerObj)
                    {
                        this.SuspendLayout();
                        List<Control> controlList = new List<Control>();

                        foreach (var BlfGroup in _BLFGroups)
                        {
                            // Groups with no users get no control at all; only a log entry is
                            // written for them.
                            if (BlfGroup.BLFGroupUsers.Count > 0)
                            {
                                UControl_Group uControl_Group = new UControl_Group();
                                uControl_Group.LoadGroup(BlfGroup);
                                uControl_Group.Dock = DockStyle.Top;
                                controlList.Add(uControl_Group);
                            }
                            else
                            {
                                LogApp.Log4Net.WriteLog("", LogApp.LogType.CRITICAL);
                            }
                        }

                        // With DockStyle.Top, WinForms docks the last control in the collection
                        // first, at the very top. Reversing therefore keeps the settings order on
                        // screen: groups A, B, C become C, B, A in the collection, so A docks
                        // first and the panel reads A, B, C from top to bottom.
                        controlList.Reverse();
                        GenericMethod.ClearAndDispose(panel_BLF_Groups.Controls);
                        panel_BLF_Groups.Controls.AddRange(controlList.ToArray());
                        this.ResumeLayout();
                        this.Parent.Focus(); //this will remove the focusing Highlights on Setings Btn
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Uses reflection on private fields of SystemEvents to walk every registered handler. For
        /// each handler whose WindowsFormsSynchronizationContext points to a live thread with a
        /// managed id other than 1, it shows a message box naming the handler method and that
        /// thread. The field names are framework internals: if one is absent, GetField returns null
        /// and the next GetValue throws, and the catch logs it.
        /// </summary>
        private static void CheckSystemEventsHandlersForFreeze()
        {
            try
            {
                var hndlrs = typeof(SystemEvents).GetField("_handlers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                foreach (var hndlr in ((IEnumerable)hndlrs.GetType().GetProperty("Values").GetValue(hndlrs)).OfType<object>().ToArray())
                {
                    foreach (var hndlr2 in ((IEnumerable)hndlr).OfType<object>().ToArray())
                    {
                        var syncContext = hndlr2.GetType().GetField("_syncContext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(hndlr2);
                        // Throwing here ends the whole scan at the first handler without a
                        // context; the outer catch logs it.
                        if (syncContext == null) throw new Exception("syncContext missing");
                        if (syncContext is WindowsFormsSynchronizationContext)
                        {
                            var threadRef = (WeakReference)syncContext.GetType().GetField("destinationThreadRef", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(syncContext);
                            if (threadRef.IsAlive)
                            {
                                var thread = (Thread)threadRef.Target;
                                if (thread.ManagedThreadId != 1)
                                {
                                    var func = (Delegate)hndlr2.GetType().GetField("_delegate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(hndlr2);
                                    System.Windows.Forms.MessageBox.Show($"SystemEvents handler '{func.Method.DeclaringType}.{func.Method.Name}'" + " could freeze app due to wrong thread: " + $"{thread.ManagedThreadId},{thread.IsThreadPoolThread},{thread.IsAlive},{thread.Name}");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Runs on the UI thread under the shared lock, and only once a load has finished; other
        /// threads post it there without waiting, so they never hold a lock while the UI thread
        /// waits for the same lock in LoadGroups.
        /// Every group receives the update, so a contact listed in several groups reaches each of
        /// them; UControl_Group decides whether it matches. The cast is valid because LoadGroups
        /// adds nothing but UControl_Group to the panel.
        /// </summary>
        public void Set_UserPresence(Rainbow.Model.Presence _presence, Rainbow.Model.Contact _contact)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DSet_UserPresence(Set_UserPresence), new object[] { _presence, _contact });
                    return;
                }
                lock (LockerObj)
                {
                    if (isDataLoaded)
                    {
                        foreach (UControl_Group uControl_Group in panel_BLF_Groups.Controls)
                        {
                            uControl_Group.Set_UserPresence(_presence, _contact);
                        }
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Unlike the other overload, this one does not check isDataLoaded. It is posted to the UI
        /// thread the same way and takes the same lock, so it never runs during a rebuild.
        /// </summary>
        public void Set_UserPresence(Rainbow.Model.Contact _contact)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DReSet_UserPresence(Set_UserPresence), new object[] { _contact });
                    return;
                }
                lock (LockerObj)
                {
                    foreach (UControl_Group uControl_Group in panel_BLF_Groups.Controls)
                    {
                        uControl_Group.ReSet_UserPresence(_contact);
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Resizing this panel, for example when the message row or call rows change height,
        /// scrolls the group list back to the top.
        /// </summary>
        private void panel_BLF_Groups_SizeChanged(object sender, EventArgs e)
        {
            try { panel_BLF_Groups.AutoScrollPosition = new System.Drawing.Point(0, 0); }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Row 2 of tlp_BLF_Main holds panel_Message. Showing the row first records the contact on
        /// the calls controller as the target of SendMessage, then opens the row to 60 pixels.
        /// Hiding it collapses the row, drops the target and empties the text.
        /// </summary>
        public void ShowMessageRowBLF(bool isShow, Rainbow.Model.Contact _contact)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new D_ShowMessageRowBLF(ShowMessageRowBLF), new object[] { isShow, _contact });
                }
                else
                {
                    if (isShow) //isShow
                    {
                        FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Contact_ToSendMsg = _contact;
                        tlp_BLF_Main.RowStyles[2].Height = 60;
                    }
                    else //isHide
                    {
                        tlp_BLF_Main.RowStyles[2].Height = 0;
                        FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Contact_ToSendMsg = null;
                        tb_Message.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Returns the trimmed search text, or an empty string when the box shows the placeholder.
        /// For example, "  ann " gives "ann", and the placeholder gives "". Any exception also
        /// yields an empty string.
        /// </summary>
        public string Get_KeyWord()
        {
            string KeyWord = string.Empty;
            try
            {
                KeyWord = tb_Search.Text.Trim();
                if (KeyWord == PH_SearchConatcts)
                    KeyWord = string.Empty;
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
            return KeyWord;
        }

        #region Menu_BLF
        /// <summary>
        /// Wiring ContextMenuCustom_Hide lets the popup content close its own container.
        /// </summary>
        private void Tool_Menu_BLF_initialized()
        {
            try
            {
                m_popedContainerFor_Menu_BLF = new ContextMenuCustom_BLF_UC();
                m_popedContainerFor_Menu_BLF.ContextMenuCustom_Hide += new EventHandler(Tool_Menu_BLF_Hide);
                m_poperContainerFor_Menu_BLF = new SuperContextMenu.PoperContainer(m_popedContainerFor_Menu_BLF);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Only a left click opens the menu, and only after a load, because the menu's SetInitials
        /// must have run first.
        /// </summary>
        private void lbl_Menu_BLF_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (isDataLoaded && e.Button == MouseButtons.Left)
                {
                    m_poperContainerFor_Menu_BLF.Show(lbl_Menu_BLF);
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        private void Tool_Menu_BLF_Hide(object sender, EventArgs e)
        {
            try
            {
                m_poperContainerFor_Menu_BLF.Hide();
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        #endregion Menu_BLF

        #region CallControls

        /// <summary>
        /// Both slots raise their own UC_CallInfo_MouseDown event, and each is routed to a handler
        /// that selects that slot and may start a drag.
        /// </summary>
        private void Initialize_CallInfos()
        {
            try
            {
                //UC_CallInfo1
                uControl_CallInfo1.UC_CallInfo_MouseDown -= new EventHandler(UC_CallInfo1_MouseDown);
                uControl_CallInfo1.UC_CallInfo_MouseDown += new EventHandler(UC_CallInfo1_MouseDown);
                //UC_CallInfo2
                uControl_CallInfo2.UC_CallInfo_MouseDown -= new EventHandler(UC_CallInfo2_MouseDown);
                uControl_CallInfo2.UC_CallInfo_MouseDown += new EventHandler(UC_CallInfo2_MouseDown);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Invoked from the slot mouse-down handlers before a drag starts. The second argument is
        /// true for slot 1 and false for slot 2.
        /// </summary>
        private void UC_CallInfo1_Click(object sender, EventArgs e)
        {
            try { FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Set_SelectedCall(true, true); }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        private void UC_CallInfo2_Click(object sender, EventArgs e)
        {
            try { FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Set_SelectedCall(true, false); }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        //CallButtons
        public void Initialize_CallControls()
        {
            try
            {
                // The Idle state disables every button and, through Set_CallControls, applies the
                // stored visibility setting.
                Set_CallControls("Idle", false);

                //ToolTips
                string str_Accept = "Accept";
                // The resource lookup overwrites the English default, which is kept only as the
                // initial value. The same pattern applies to the three tooltips below.
                str_Accept = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_ToolTip_Accept");
                toolTip_BLF.SetToolTip(lbl_AcceptCall, str_Accept);

                string str_Reject = "Reject";
                str_Reject = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_ToolTip_Reject");
                toolTip_BLF.SetToolTip(lbl_RejectCall, str_Reject);

                string str_Hold_Retreive = "Hold/Retreive";
                str_Hold_Retreive = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_ToolTip_Hold_Retreive");
                toolTip_BLF.SetToolTip(lbl_HoldCall, str_Hold_Retreive);

                string str_Transfer = "Transfer";
                str_Transfer = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_ToolTip_Transfer");
                toolTip_BLF.SetToolTip(btn_TransferCall, str_Transfer);
                // Keeps the tooltips showing even when the form holding this panel is not the
                // active window.
                toolTip_BLF.ShowAlways = true;
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Maps a call state to the button states. "Calling" enables only reject; "Ringing" enables
        /// accept and reject; "Connected" enables reject and hold; "Held" enables only retrieve,
        /// with the play icon. Any other string, including "Idle", disables all of them and reports
        /// isShow false. For example, "Ringing" with the setting "AUTO" enables accept and reject,
        /// opens the call rows and may bring the main form forward. Matching is exact and
        /// case-sensitive.
        /// </summary>
        public void Set_CallControls(string CallState, bool TransferEnabled)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DSet_CallControls(Set_CallControls), new object[] { CallState, TransferEnabled });
                }
                else
                {
                    //BLFControls
                    bool isShow = false;
                    // Transfer depends only on the flag passed in, never on the state, so it can
                    // be enabled even when every other button is off.
                    Enable_Transfer_Call(TransferEnabled);
                    if (CallState == "Calling")
                    {
                        Enable_AnswerCall(false, false);
                        Enable_ClearCall(true, false);
                        Enable_Hold_Retrive_Call(false, false, false);
                        isShow = true;
                    }
                    else if (CallState == "Ringing")
                    {
                        Enable_AnswerCall(true, false);
                        Enable_ClearCall(true, false);
                        Enable_Hold_Retrive_Call(false, false, false);
                        isShow = true;
                    }
                    else if (CallState == "Connected")
                    {
                        Enable_AnswerCall(false, false);
                        Enable_ClearCall(true, false);
                        Enable_Hold_Retrive_Call(true, false, false);
                        isShow = true;
                    }
                    else if (CallState == "Held")
                    {
                        Enable_AnswerCall(false, false);
                        Enable_ClearCall(false, false);
                        Enable_Hold_Retrive_Call(true, false, true);
                        isShow = true;
                    }
                    else
                    {
                        Enable_AnswerCall(false, false);
                        Enable_ClearCall(false, false);
                        Enable_Hold_Retrive_Call(false, false, false);
                        isShow = false;
                    }

                    // The stored setting is read again on every state change, so row visibility
                    // always follows the current value.
                    string CallControlSetting = FormMain.controller.BLFTab_Controller.SettingObj_BLF.BLFCallControlsState;
                    Show_CallControls(isShow, CallControlSetting);
                    // Called after the buttons and rows are updated, so the form comes forward
                    // already showing the ringing controls.
                    Show_OnRinging_Dock(CallState);
                }



            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Tag stores the enabled flag that the click and hover handlers check. Enabled and hovered
        /// picks the hover image; enabled alone picks the normal image; disabled picks the grey
        /// image and the No cursor whatever isHovered is. The non-short-circuit &amp; gives the
        /// same result as &amp;&amp; for bools.
        /// </summary>
        private void Enable_AnswerCall(bool isEnable, bool isHovered)
        {
            try
            {
                lbl_AcceptCall.Tag = isEnable;
                if (isEnable & isHovered)
                {
                    lbl_AcceptCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_AcceptCallHovered;
                    lbl_AcceptCall.Cursor = Cursors.Hand;
                }
                else if (isEnable)
                {
                    lbl_AcceptCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_AcceptCall;
                    lbl_AcceptCall.Cursor = Cursors.Hand;
                }
                else
                {
                    lbl_AcceptCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_AcceptCallDisabled;
                    lbl_AcceptCall.Cursor = Cursors.No;
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Same image and Tag rules as Enable_AnswerCall, applied to the reject/hang-up label.
        /// </summary>
        private void Enable_ClearCall(bool isEnable, bool isHovered)
        {
            try
            {
                lbl_RejectCall.Tag = isEnable;
                if (isEnable & isHovered)
                {
                    lbl_RejectCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_RejectCallHovered;
                    lbl_RejectCall.Cursor = Cursors.Hand;
                }
                else if (isEnable)
                {
                    lbl_RejectCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_RejectCall;
                    lbl_RejectCall.Cursor = Cursors.Hand;
                }
                else
                {
                    lbl_RejectCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_RejectCallDisabled;
                    lbl_RejectCall.Cursor = Cursors.No;
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// isHeld only chooses the icon family: play (retrieve) for a held call, pause (hold)
        /// otherwise. Tag records only whether the button is enabled.
        /// </summary>
        private void Enable_Hold_Retrive_Call(bool isEnable, bool isHovered, bool isHeld)
        {
            try
            {
                lbl_HoldCall.Tag = isEnable;
                //isHold
                if (isHeld)
                {
                    if (isEnable & isHovered)
                    {
                        lbl_HoldCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_PlayHovered;
                        lbl_HoldCall.Cursor = Cursors.Hand;
                    }
                    else if (isEnable)
                    {
                        lbl_HoldCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_PlayEnabled;
                        lbl_HoldCall.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        lbl_HoldCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_PlayDisabled;
                        lbl_HoldCall.Cursor = Cursors.No;
                    }
                }
                //isNotHeld
                else
                {
                    if (isEnable & isHovered)
                    {
                        lbl_HoldCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_PauseHovered;
                        lbl_HoldCall.Cursor = Cursors.Hand;
                    }
                    else if (isEnable)
                    {
                        lbl_HoldCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_Pause;
                        lbl_HoldCall.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        lbl_HoldCall.Image = RainbowDockDesktopApp.Properties.Resources.BLF_PauseDisabled;
                        lbl_HoldCall.Cursor = Cursors.No;
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Transfer shows its state by back color, not by image. The grey value is the same as the
        /// designer's initial color, so disabled looks the same as never set.
        /// </summary>
        private void Enable_Transfer_Call(bool isEnable)
        {
            try
            {
                btn_TransferCall.Tag = isEnable;
                if (isEnable)
                {
                    btn_TransferCall.BackColor = Color.FromArgb(27, 133, 224);
                    btn_TransferCall.Cursor = Cursors.Hand;
                }
                else
                {
                    btn_TransferCall.BackColor = Color.FromArgb(94, 94, 94);
                    btn_TransferCall.Cursor = Cursors.No;
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// The setting takes precedence: "ON" always shows the rows, "OFF" always hides them, and
        /// only "AUTO" uses isShow. A null or unknown setting leaves the rows at their current
        /// heights.
        /// </summary>
        public void Show_CallControls(bool isShow, string CallControlSetting)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DShow_CallControls(Show_CallControls), new object[] { isShow, CallControlSetting });
                }
                else
                {
                    if (CallControlSetting == "AUTO")
                    {
                        ShowCallControl_RowBLF(isShow);
                    }
                    else if (CallControlSetting == "ON")
                        ShowCallControl_RowBLF(true);
                    else if (CallControlSetting == "OFF")
                        ShowCallControl_RowBLF(false);
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Per the designer layout, row 3 holds the two call-info slots and row 4 holds the call
        /// buttons. A height of 0 collapses both, and that frees the space for the group list in
        /// row 1.
        /// </summary>
        private void ShowCallControl_RowBLF(bool isShow)
        {
            try
            {
                if (isShow) //isShow
                {
                    tlp_BLF_Main.RowStyles[3].Height = 52;
                    tlp_BLF_Main.RowStyles[4].Height = 58;
                }
                else //isHide
                {
                    tlp_BLF_Main.RowStyles[3].Height = 0;
                    tlp_BLF_Main.RowStyles[4].Height = 0;
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Brings the main form forward only when the call is "Ringing" and BLFShowOnRinging is
        /// exactly "1"; any other value does nothing.
        /// </summary>
        private void Show_OnRinging_Dock(string CallState)
        {
            try
            {
                if (CallState == "Ringing")
                {
                    string status = FormMain.controller.BLFTab_Controller.SettingObj_BLF.BLFShowOnRinging;
                    if (status == "1")
                    {
                        FormMain.controller.formMain.ShowMainForm(true);
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        #endregion

        #region KeyEvents

        /// <summary>
        /// TextChanged also fires when the placeholder is inserted or removed on Enter and Leave.
        /// Set_isSearchTextChanged filters those out, so only real edits redraw the contacts, using
        /// a copy of the user settings.
        /// </summary>
        private void tb_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string curr_Text = tb_Search.Text;
                Set_isSearchTextChanged(curr_Text);
                if (isSearchTextChanged)
                {
                    UserSettings _userSettings = FormMain.controller.BLFTab_Controller.GetCopy_UserSettings();
                    FormMain.controller.BLFTab_Controller.DrawBLFContacts_on_BLFTab(_userSettings);
                    Prev_Text = curr_Text;
                }

            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Empty text and placeholder text are the same "no search" state. Examples: previous "ann"
        /// then placeholder gives changed, which redraws the full list. Previous "" then
        /// placeholder gives unchanged, as a plain focus loss. Equal strings give unchanged. Text
        /// is compared untrimmed, so "ann " after "ann" counts as changed even though Get_KeyWord
        /// trims both to the same keyword.
        /// </summary>
        private void Set_isSearchTextChanged(string CurrentText)
        {
            try
            {
                if (CurrentText == string.Empty || CurrentText == PH_SearchConatcts)
                {
                    if (Prev_Text == string.Empty || Prev_Text == PH_SearchConatcts)
                        isSearchTextChanged = false;
                    else
                        isSearchTextChanged = true;
                }
                else if (CurrentText == Prev_Text)
                    isSearchTextChanged = false;
                else
                    isSearchTextChanged = true;
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Initialize Place Holders
        /// </summary>
        void SetAllPlaceHolder()
        {
            try
            {
                string str_Search = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Search");
                string str_Message = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Message");
                // Stored for the keyword and change checks. The Enter and Leave handlers look the
                // string up again with the same key.
                PH_SearchConatcts = str_Search;
                RainbowDockDesktopApp.RandomClasses.Constants.SetPlaceHolder(str_Search, tb_Search, false);
                RainbowDockDesktopApp.RandomClasses.Constants.SetPlaceHolder(str_Message, tb_Message, false);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Removes the placeholder when the search box gets focus. The resulting TextChanged is
        /// ignored by the change check.
        /// </summary>
        private void tb_Search_Enter(object sender, EventArgs e)
        {
            try
            {
                string str_Search = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Search");
                RainbowDockDesktopApp.RandomClasses.Constants.ClearPlaceHolder(str_Search, tb_Search, false);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Restores the placeholder on focus loss; the change check treats it the same as empty
        /// text.
        /// </summary>
        private void tb_Search_Leave(object sender, EventArgs e)
        {
            try
            {
                string str_Search = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Search");
                RainbowDockDesktopApp.RandomClasses.Constants.SetPlaceHolder(str_Search, tb_Search, false);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// The message box follows the same placeholder handling on focus change as the search box.
        /// </summary>
        private void tb_Message_Enter(object sender, EventArgs e)
        {
            try
            {
                string str_Message = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Message");
                RainbowDockDesktopApp.RandomClasses.Constants.ClearPlaceHolder(str_Message, tb_Message, false);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        private void tb_Message_Leave(object sender, EventArgs e)
        {
            try
            {
                string str_Message = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Message");
                RainbowDockDesktopApp.RandomClasses.Constants.SetPlaceHolder(str_Message, tb_Message, false);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// When the box still shows the placeholder, nothing is sent and the row stays open. The
        /// English default is overwritten by the resource lookup before the comparison.
        /// </summary>
        private void lbl_SendMessage_Click(object sender, EventArgs e)
        {
            try
            {
                string PH_Message = "Enter your text here...";
                PH_Message = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_PH_Message");
                string msg = tb_Message.Text;

                if (msg != PH_Message)
                {
                    FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.SendMessage(msg);
                    ShowMessageRowBLF(false, null); //this should come at the last to make sure null value of contact
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        /// <summary>
        /// Closes the row without sending; the target contact and the typed text are discarded.
        /// </summary>
        private void lbl_ClearMessage_Click(object sender, EventArgs e)
        {
            try
            {
                ShowMessageRowBLF(false, null);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        #region NewCallControls

        //CallControls
        //Accept
        private void lbl_AcceptCall_Click(object sender, EventArgs e)
        {
            try
            {
                // The labels are never disabled through Enabled, so Click always fires. The Tag
                // flag set by the Enable_ methods is the real gate, and it is null until the first
                // Set_CallControls.
                if (lbl_AcceptCall.Tag != null && (bool)lbl_AcceptCall.Tag)
                {
                    FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.AnswerCall();
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        //Reject
        private void lbl_RejectCall_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbl_RejectCall.Tag != null && (bool)lbl_RejectCall.Tag)
                {
                    // The same action serves as reject for "Ringing" and "Calling" and as hang-up
                    // for "Connected", since all three states enable this label.
                    FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.ReleaseCall();
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        //Hold_Retrieve
        private void lbl_HoldCall_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbl_HoldCall.Tag != null && (bool)lbl_HoldCall.Tag)
                {
                    // One button both holds and retrieves; the calls controller chooses the action
                    // for the selected call.
                    FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Hold_Retrieve_Call();
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        //Transfer
        private void btn_TransferCall_Click(object sender, EventArgs e)
        {
            try
            {
                if (btn_TransferCall.Tag != null && (bool)btn_TransferCall.Tag)
                {
                    FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Transfer_Call();
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }


        //MouseEvents
        private void lbl_CallControlls_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Shared by the three icon labels; the designer wires it only to Labels, so the
                // cast holds. Only enabled buttons get the hover image, so a disabled icon stays
                // grey.
                Label lbl_Call_Controls = (Label)sender;

                if (lbl_Call_Controls == lbl_AcceptCall)
                {
                    if (lbl_AcceptCall.Tag != null && (bool)lbl_AcceptCall.Tag)
                    {
                        Enable_AnswerCall(true, true);
                    }
                }
                else if (lbl_Call_Controls == lbl_RejectCall)
                {
                    if (lbl_RejectCall.Tag != null && (bool)lbl_RejectCall.Tag)
                    {
                        Enable_ClearCall(true, true);
                    }
                }
                else if (lbl_Call_Controls == lbl_HoldCall)
                {
                    if (lbl_HoldCall.Tag != null && (bool)lbl_HoldCall.Tag)
                    {
                        bool isHeld = false;
                        // The held state is read from the controller's selected call, so the icon
                        // matches the call the button acts on. If there is no selected call, the
                        // exception is logged and the icon is left unchanged.
                        if (FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Get_SelectedCall().Call_STATE == "Held")
                            isHeld = true;

                        Enable_Hold_Retrive_Call(true, true, isHeld);
                    }
                }

            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        private void lbl_CallControlls_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the mouse-enter handler: enabled buttons go back to their normal,
                // non-hover image.
                Label lbl_Call_Controls = (Label)sender;
                if (lbl_Call_Controls == lbl_AcceptCall)
                {
                    if (lbl_AcceptCall.Tag != null && (bool)lbl_AcceptCall.Tag)
                    {
                        Enable_AnswerCall(true, false);
                    }
                }
                else if (lbl_Call_Controls == lbl_RejectCall)
                {
                    if (lbl_RejectCall.Tag != null && (bool)lbl_RejectCall.Tag)
                    {
                        Enable_ClearCall(true, false);
                    }
                }
                else if (lbl_Call_Controls == lbl_HoldCall)
                {
                    if (lbl_HoldCall.Tag != null && (bool)lbl_HoldCall.Tag)
                    {
                        bool isHeld = false;
                        if (FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.Get_SelectedCall().Call_STATE == "Held")
                            isHeld = true;

                        Enable_Hold_Retrive_Call(true, false, isHeld);
                    }
                }
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        #endregion
        #endregion

        #region DragStart
        private void UC_CallInfo1_MouseDown(object sender, EventArgs e)
        {
            try
            {
                // Selecting the slot first makes it the selected call before the drag check runs.
                UC_CallInfo1_Click(sender, e);

                // The flag pair tells the controller which slot is being tested, here slot 1. The
                // drag payload is just the boolean true; the slot is not carried in it. DoDragDrop
                // blocks until the drop finishes or is cancelled.
                bool isDragable_CallInfo1 = FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.isCallInfo_Dragable(true, false);
                if (isDragable_CallInfo1)
                    this.DoDragDrop(isDragable_CallInfo1, DragDropEffects.Move);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }

        private void UC_CallInfo2_MouseDown(object sender, EventArgs e)
        {
            try
            {
                UC_CallInfo2_Click(sender, e);

                // Same sequence as slot 1 with the flags swapped. Both slots have AllowDrop set in
                // the designer, so a call can be dragged onto the other slot.
                bool isDragable_CallInfo2 = FormMain.controller.BLFTab_Controller.bLF_Calls_Controller.isCallInfo_Dragable(false, true);
                if (isDragable_CallInfo2)
                    this.DoDragDrop(isDragable_CallInfo2, DragDropEffects.Move);
            }
            catch (Exception ex) { LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FATAL); }
        }
        #endregion
    }


    #endregion
}
