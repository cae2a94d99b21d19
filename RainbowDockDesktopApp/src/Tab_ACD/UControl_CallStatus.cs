/*
 * Drives the call-status strip of the agent dock from two sources: ACD call-state updates and CRM
 * contact lookups. Set_CallInfo_AllLables picks a branch for the state string. That branch starts
 * or stops the one-second duration timer, toggles the recording and contact icons, and writes the
 * three info lines through Set_InfoLines. Under a CRM licence, Set_InfoLines caches the ACD values
 * and holds back the labels, so CRM_Contact_Apply can later fill them and fall back on the cached
 * text for any blank value. A flag set whenever the agent moves into or out of Unavailable makes
 * the next ACD update replay the last CRM contact, so both sources stay in step.
 */
using JsonMessages;
using LogApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Properties;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_CRM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD {
    public class UControl_CallStatus : UserControl {
        private Label lbl_CallStatus_Img;
        private ToolTip toolTip_Main;
        private Timer CallDuration_timer;
        /// <summary>
        /// Base time for the duration label; reset only when a new timer is started.
        /// </summary>
        private DateTime CallStartTime;
        private string DurationText = "";
        private Panel panel_Line01;
        public Label lbl_CallStatus;
        public Label lbl_Line03;
        public Label lbl_Duration;
        public Label lbl_Line01;
        public Label lbl_Line02;
        private Label lbl_Contacts;
        /// <summary>
        /// Drop-down list of matching contacts, filled when a lookup returns more than one match;
        /// it is shown through m_poperContainerFor_Contacts.
        /// </summary>
        private ContextMenuCustom_Contacts m_popedContainerFor_Contacts;
        private global::SuperContextMenu.PoperContainer m_poperContainerFor_Contacts;
        /// <summary>
        /// Last values written by a non-CRM caller of Set_InfoLines; CRM calls fall back on these
        /// when they pass a blank value.
        /// </summary>
        private string Line01_sValue = string.Empty;
        private string Line02_sValue = string.Empty;
        private string Line03_sValue = string.Empty;
        private PictureBox pbox_RecordingImg;
        private Label lbl_ChangeAvailability;
        private Label lbl_Copy;
        private PictureBox pb_Copy;
        /// <summary>
        /// Contact last applied by CRM_Contact_Apply; the copy icon and the unavailability replay
        /// both read it, and it is null when there is no contact.
        /// </summary>
        private vContactInfo vContact;
        /// <summary>
        /// Reason, name and number captured in the Unavailable branch, so that CRM_Contact_Apply
        /// can restore the unavailable view after a CRM call ends.
        /// </summary>
        private string UnReason = "";
        private string AgentName = "";
        private string AgentNumb = "";
        /// <summary>
        /// CRM call state from the last CRM_Contact_Apply; the Unavailable branch passes it back
        /// when it replays the contact.
        /// </summary>
        private string PrevCallState = "";
        /// <summary>
        /// Last agent state recorded when availability flipped; it changes only on a transition
        /// into or out of Unavailable.
        /// </summary>
        private string PrevAgentState = "";
        /// <summary>
        /// Set on such a transition and cleared once ReSet_onUnavailabilityChanged_ForCRMOnly has
        /// replayed the CRM contact.
        /// </summary>
        private bool isUnavailable_Changed;
        private IContainer components = null;

        public UControl_CallStatus() {
            try {
                InitializeComponent();
                // Clears all three lines. isWaitForCRM is false here, so the labels are written
                // even under a CRM licence.
                Set_InfoLines(true, string.Empty, true, string.Empty, true, string.Empty, false, false, false);
                lbl_Duration.Text = string.Empty;

                toolTip_Main = new ToolTip();
                // Builds the contacts popup once; CallerContact_Apply and lbl_Contacts_Click rely
                // on it being present.
                Tool_Contacts_initialized();
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Sets the status caption and icon, and shows the change-availability button only for the
        /// Unavailable state.
        /// </summary>
        public void Set_CallStatus(Image image, string CallStatusText) {
            try {
                // Unknown status strings translate to an empty caption.
                string _CallStatusText = Get_CallStatusText_MultiLingual(CallStatusText);
                lbl_CallStatus.Text = _CallStatusText;
                lbl_CallStatus_Img.Image = image;

                // Compares the untranslated text, so the check works in every language.
                if (CallStatusText == "Unavailable") {
                    Show_ChangeAvailability_Img(true);
                }
                else {
                    Show_ChangeAvailability_Img(false);
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Main entry for ACD updates: CallState picks one branch, which sets the timer, the icons
        /// and the info lines.
        /// </summary>
        public void Set_CallInfo_AllLables(string CallerNumber, string QueueName, string CallState, string AgentNum, List<ContactInfo> ListContacts = null) {
            try {
                string Unavailable_CallState = "Unavailable";
                // Flags only a crossing of the Unavailable boundary. From "" to "Available"
                // neither side holds and nothing changes. "Available" to "Unavailable" matches the
                // second side. "Unavailable" to "Connected (ACD)" matches the first, and
                // PrevAgentState becomes "Connected (ACD)".
                if (PrevAgentState == Unavailable_CallState && CallState != Unavailable_CallState
                    || PrevAgentState != Unavailable_CallState && CallState == Unavailable_CallState) {
                    isUnavailable_Changed = true;
                    PrevAgentState = CallState;
                }

                if (CallState == "Connected (ACD)"
                        || CallState == "Connected Callback"
                        || CallState == "Connected Scheduled"
                        || CallState == "Connected Contact"
                        || CallState == "Connected Abandoned"
                        || CallState == "Connected (Private)") {
                    // Repeated connected updates keep the running timer, so the start time is not
                    // reset mid-call.
                    if (CallDuration_timer == null || !CallDuration_timer.Enabled) {
                        CallDuration_StartTimer();
                    }
                    // Non-private calls get a contact lookup result; private calls show the queue
                    // and caller number straight away and defer to CRM.
                    if (CallState != "Connected (Private)") {
                        CallerContact_Apply(CallerNumber, QueueName, ListContacts);
                    }
                    else {
                        // isWaitForCRM is true, so under a CRM licence these values are only
                        // cached until CRM_Contact_Apply writes the labels.
                        Set_InfoLines(true, QueueName, true, CallerNumber, true, string.Empty, true, false, false); //CRM
                        ReSet_onUnavailabilityChanged_ForCRMOnly(CallState, Tab_CRM.CallState.CONNECTED.ToString());
                    }
                }
                else if (CallState == "Ringing In (ACD)"
                        || CallState == "Ringing Callback"
                        || CallState == "Ringing Scheduled"
                        || CallState == "Ringing Contact"
                        || CallState == "Ringing Abandoned"
                        || CallState == "Ringing In (Private)"
                        || CallState == "Ringing Out (Private)") {
                    // A ringing call shows a zero duration and stops any timer left over from an
                    // earlier call, so the next Connected state starts a fresh count.
                    ShowRecordingStatusImg(true);
                    lbl_Duration.Visible = true;
                    lbl_Duration.Text = "00:00:00";
                    CallDuration_EndTimer();
                    if (CallState != "Ringing In (Private)" && CallState != "Ringing Out (Private)") {
                        CallerContact_Apply(CallerNumber, QueueName, ListContacts);
                    }
                    else {
                        Set_InfoLines(true, QueueName, true, CallerNumber, true, string.Empty, true, false, false); //CRM
                        ReSet_onUnavailabilityChanged_ForCRMOnly(CallState, Tab_CRM.CallState.RINGING.ToString());
                    }
                }
                else if (CallState == "Held"
                            || CallState == "Held Callback"
                            || CallState == "Held Outbound") {
                }
                else if (CallState == "Unavailable") {
                    // Unavailable hides call-only widgets and shows reason, name and number on the
                    // three lines.
                    ShowRecordingStatusImg(false);
                    lbl_Duration.Visible = false;
                    lbl_Contacts.Visible = false;

                    // The reason comes from the controller's current agent status, not from the
                    // arguments; QueueName is stored as the agent name here.
                    string Reason = FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.UnAvailibilityReason;
                    UnReason = Reason;
                    AgentName = QueueName;
                    AgentNumb = AgentNum;
                    // isUnavailable is passed but Set_InfoLines does not read it; isWaitForCRM is
                    // false, so the lines are written at once.
                    Set_InfoLines(true, Reason, true, QueueName, true, AgentNum, false, false, true);
                    // PrevCallState tells the replay whether a CRM call was still ringing or
                    // connected.
                    ReSet_onUnavailabilityChanged_ForCRMOnly(CallState, PrevCallState); //CRM
                    lbl_Line03.Visible = true;

                    CallDuration_EndTimer();
                }
                else {
                    // Any other state, such as Available or Wrap-up, clears call widgets and shows
                    // QueueName and AgentNum on the first two lines.
                    ShowRecordingStatusImg(false);
                    lbl_Duration.Visible = false;
                    lbl_Contacts.Visible = false;
                    lbl_Line03.Visible = false;
                    Set_InfoLines(true, QueueName, true, AgentNum, true, string.Empty, false, false, false);

                    CallDuration_EndTimer();
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Creates a new one-second timer on every call and writes the first reading at once, so
        /// the label shows 00:00:00 before the first tick.
        /// </summary>
        public void CallDuration_StartTimer() {
            try {
                CallStartTime = DateTime.Now;
                CallDuration_timer = new Timer();
                CallDuration_timer.Interval = 1000;
                CallDuration_timer.Tick += new EventHandler(CallDuration_tmr_Tick);
                CallDuration_timer.Enabled = true;

                TimeSpan span = DateTime.Now.Subtract(CallStartTime);
                string Txt = span.ToString(@"hh\:mm\:ss");
                lbl_Duration.Text = Txt;
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Each tick reformats the time elapsed since CallStartTime as hours, minutes and seconds;
        /// after 65 seconds it reads 00:01:05.
        /// </summary>
        private void CallDuration_tmr_Tick(object sender, EventArgs e) {
            try {
                TimeSpan span = DateTime.Now.Subtract(CallStartTime);
                string Txt = span.ToString(@"hh\:mm\:ss");
                lbl_Duration.Text = Txt;
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Stops and disposes the timer only while it is enabled. A stopped timer is left as is,
        /// and Set_CallInfo_AllLables then starts a new one on the next connect.
        /// </summary>
        public void CallDuration_EndTimer() {
            try {
                if (CallDuration_timer != null && CallDuration_timer.Enabled) {
                    CallDuration_timer.Stop();
                    CallDuration_timer.Enabled = false;
                    CallDuration_timer.Dispose();
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Writes the three info lines, subject to the CRM licence. Set01 to Set03 choose which
        /// labels change. isWaitForCRM holds back the labels for a non-CRM caller, and isCRMSender
        /// marks CRM_Contact_Apply as the caller.
        /// </summary>
        public void Set_InfoLines(bool Set01, string Val01, bool Set02, string Val02, bool Set03, string Val03, bool isWaitForCRM, bool isCRMSender, bool isUnavailable) {
            try {
                bool CanSetMain = true;
                // Without a CRM licence CanSetMain stays true and the values are written as given.
                if (FormMain.controller.mainSettings.CRMTab_Licensed) {
                    if (!isCRMSender) {
                        if (isWaitForCRM) {
                            CanSetMain = false;
                        }
                        // ACD values are cached even when held back, so a later CRM call can fill
                        // its blanks with them.
                        Line01_sValue = Val01;
                        Line02_sValue = Val02;
                        Line03_sValue = Val03;
                    }
                    else {
                        // A blank CRM value falls back on the cached ACD value. If that value is
                        // "Select", several contacts matched, and the drop-down arrow is shown.
                        if (string.IsNullOrWhiteSpace(Val01)) {
                            Val01 = Line01_sValue;
                            if (Line01_sValue == "Select") {
                                lbl_Contacts.Visible = true;
                            }
                        }
                        if (string.IsNullOrWhiteSpace(Val02)) {
                            Val02 = Line02_sValue;
                        }
                        if (string.IsNullOrWhiteSpace(Val03)) {
                            Val03 = Line03_sValue;
                        }
                    }
                }
                if (CanSetMain) {
                    if (Set01) {
                        lbl_Line01.Text = Val01;
                    }
                    if (Set02) {
                        lbl_Line02.Text = Val02;
                    }
                    if (Set03) {
                        lbl_Line03.Text = Val03;
                    }
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Turns the contact lookup into a first-line caption. Null or empty gives "Unknown". One
        /// match gives the GetFullName result, plus " - " and the company when one is set. Several
        /// matches give "Select" and fill the popup list.
        /// </summary>
        public void CallerContact_Apply(string CallerNumber, string QueueName, List<ContactInfo> ListContacts) {
            try {
                string ContactName = "";
                if (ListContacts == null || ListContacts.Count < 1) {
                    ContactName = "Unknown";
                }
                else if (ListContacts.Count == 1) {
                    ContactInfo ConInfo = ListContacts[0];
                    string FullName = GenericMethod.GetFullName(ConInfo.FirstName, ConInfo.LastName);
                    ContactName = FullName;
                    if (!string.IsNullOrWhiteSpace(ConInfo.Company)) {
                        ContactName = FullName + " - " + ConInfo.Company;
                    }
                }
                else if (ListContacts.Count > 1) {
                    ContactName = "Select";
                    m_popedContainerFor_Contacts.FillFoundContacts(ListContacts);
                }

                lbl_Line03.Visible = true;
                // Line one shows the contact, line two the caller number and line three the queue;
                // these wait for CRM under a licence, and the cache then feeds CRM_Contact_Apply.
                Set_InfoLines(true, ContactName, true, CallerNumber, true, QueueName, true, false, false); //CRM
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Wraps the custom contacts menu in a PoperContainer and closes the container when the
        /// menu raises its hide event, for example after a pick.
        /// </summary>
        private void Tool_Contacts_initialized() {
            try {
                m_popedContainerFor_Contacts = new ContextMenuCustom_Contacts();
                m_popedContainerFor_Contacts.ContextMenuCustom_Hide += new EventHandler(this.Tool_Contacts_Hide);

                m_poperContainerFor_Contacts = new global::SuperContextMenu.PoperContainer(m_popedContainerFor_Contacts);
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        private void lbl_Contacts_Click(object sender, EventArgs e) {
            try {
                // The popup is anchored to the first line, where the "Select" caption is shown.
                m_poperContainerFor_Contacts.Show(lbl_Line01);
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        private void Tool_Contacts_Hide(object sender, EventArgs e) {
            try {
                m_poperContainerFor_Contacts.Hide();
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// When the server has recording disabled, the icon stays hidden whatever isShow says. The
        /// duration label sits 15 pixels further right in that case (213 against 198), since no
        /// room is needed for the icon.
        /// </summary>
        private void ShowRecordingStatusImg(bool isShow) {
            try {
                if (!FormMain.controller.ACDTab_Controller.PauseResume_Controller.ACD_vRecordEnabled_Server) {
                    pbox_RecordingImg.Visible = false;
                    lbl_Duration.Location = new Point(213, 8);
                }
                else {
                    pbox_RecordingImg.Visible = isShow;
                    lbl_Duration.Location = new Point(198, 8);
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Recording wins over paused. Paused uses the larger animated image, scaled with Zoom, and
        /// neither flag gives the grey image.
        /// </summary>
        public void SetRecordingStatusImg(bool isRecording, bool isPaused) {
            try {
                if (isRecording) {
                    pbox_RecordingImg.Image = Resources.Led_Maroon_12;
                    pbox_RecordingImg.SizeMode = PictureBoxSizeMode.Normal;
                }
                else if (isPaused) {
                    pbox_RecordingImg.Image = Resources.Led_Gif_GreyMaroon_16;
                    pbox_RecordingImg.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else {
                    pbox_RecordingImg.Image = Resources.Led_Grey_12;
                    pbox_RecordingImg.SizeMode = PictureBoxSizeMode.Normal;
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Hides the button when isShow is false. When it is true, the button is shown only if the
        /// version check on Current_vSuiteVersion reports the server is not older; otherwise its
        /// visibility is left as it was.
        /// </summary>
        private void Show_ChangeAvailability_Img(bool isShow) {
            try {
                if (!isShow) {
                    lbl_ChangeAvailability.Visible = false;
                }
                else if (!FormMain.controller.ACDTab_Controller.isVersionOlderThan_3_1_46(FormMain.controller.ACDTab_Controller.Current_vSuiteVersion)) {
                    lbl_ChangeAvailability.Visible = true;
                    lbl_ChangeAvailability.Location = new Point(249, 8);
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        private void lbl_ChangeAvailability_Click(object sender, EventArgs e) {
            try {
                // Hands the click to the ACD tab's own availability button handler, passing true.
                FormMain.controller.formMain.uControl_ACD1.uControl_Button_Availability_Click(true);
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }

        //CRM
        public void CRM_Contact_Apply(string CallState, string AgentState, List<vContactInfo> ContactList) {
            // Applies a CRM lookup. While a CRM call is ringing or connected, the first contact
            // fills the lines and enables copying. Otherwise the contact is dropped and the idle
            // or unavailable lines come back.
            try {
                if (CallState == Tab_CRM.CallState.RINGING.ToString() || CallState == Tab_CRM.CallState.CONNECTED.ToString()) {
                    if (ContactList != null && ContactList.Count > 0) {
                        vContactInfo ContactInfo = ContactList[0];
                        string CustomerName = ContactInfo.Fullname;
                        string CustomerNumber = ContactInfo.Number_Format_CallEvent;
                        vContact = ContactInfo;
                        // While unavailable, line one keeps the reason, line two and line three
                        // take the customer name and number, and the copy icon drops to the lower
                        // position.
                        if (AgentState == "Unavailable") {
                            Set_InfoLines(false, string.Empty, true, CustomerName, true, CustomerNumber, false, true, false);
                            Show_Copy_Img(true, false);
                        }
                        else {
                            // Line three is blank, so under a licence it falls back on the cached
                            // ACD value, such as the queue from CallerContact_Apply.
                            Set_InfoLines(true, CustomerName, true, CustomerNumber, true, string.Empty, false, true, false);
                            Show_Copy_Img(true, true);
                        }
                    }
                    else {
                        vContact = null;
                        // No contact found: every value is blank, so under a licence the cached
                        // ACD lines are shown again.
                        Set_InfoLines(true, string.Empty, true, string.Empty, true, string.Empty, false, true, false);
                    }
                }
                else {
                    Show_Copy_Img(false, true);
                    vContact = null;
                    if (AgentState == "Unavailable") {
                        // Restores the values saved by the Unavailable branch; the copy icon is
                        // hidden first.
                        Set_InfoLines(true, UnReason, true, AgentName, true, AgentNumb, false, true, false);
                    }
                    else {
                        Set_InfoLines(true, string.Empty, true, string.Empty, true, string.Empty, false, true, false); //CRM
                    }
                }

                // Stored so the Unavailable branch of Set_CallInfo_AllLables can replay with the
                // right CRM call state.
                PrevCallState = CallState;
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Shows the copy icon either beside line one or one line lower, at y 34 or y 52; both
        /// points share the same x.
        /// </summary>
        private void Show_Copy_Img(bool isShow, bool Location_InLine01) {
            try {
                if (!isShow) {
                    pb_Copy.Visible = false;
                }
                else {
                    if (Location_InLine01) {
                        pb_Copy.Location = new Point(251, 34);
                    }
                    else {
                        pb_Copy.Location = new Point(251, 52);
                    }

                    pb_Copy.Visible = true;
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Shared by the copy label and the copy picture. It copies the email when set, else the
        /// full name, logs what was copied and shows a one-second "Copied." tooltip.
        /// </summary>
        private void lbl_Copy_Click(object sender, EventArgs e) {
            try {
                if (vContact != null) {
                    string CopyContact = string.Empty;

                    if (!string.IsNullOrWhiteSpace(vContact.Email)) {
                        CopyContact = vContact.Email;
                    }
                    else if (!string.IsNullOrWhiteSpace(vContact.Fullname)) {
                        CopyContact = vContact.Fullname;
                    }

                    System.Windows.Forms.Clipboard.SetText(CopyContact);
                    Log4Net.WriteLog("CRM Contact Copied to Clipboard from call status info. Copied: [ " + CopyContact + " ] ", LogType.INFORM);
                    toolTip_Main.Show("Copied.", lbl_Copy, 1000);
                }
                else {
                    Log4Net.WriteLog("Unable to copy contact's email. vContact is empty.", LogType.INFORM);
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Runs only under a CRM licence and only once per availability change: it replays the last
        /// contact, or an empty list, through CRM_Contact_Apply, then clears the flag.
        /// </summary>
        private void ReSet_onUnavailabilityChanged_ForCRMOnly(string AgentState, string CRMCallState) {
            try {
                if (FormMain.controller.mainSettings.CRMTab_Licensed) {
                    if (isUnavailable_Changed) {
                        List<vContactInfo> ListContact = new List<vContactInfo>();
                        if (vContact != null) {
                            ListContact.Add(vContact);
                        }
                        CRM_Contact_Apply(CRMCallState, AgentState, ListContact);
                        isUnavailable_Changed = false;
                    }
                }
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Maps each known English status string to its resource key; any other string returns
        /// empty, and so does a failed lookup.
        /// </summary>
        private string Get_CallStatusText_MultiLingual(string _CallStatusText) {
            string Result = string.Empty;
            try {
                if (_CallStatusText == "Logged out") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Loggedout");
                }
                else if (_CallStatusText == "Unavailable") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Unavailable");
                }
                else if (_CallStatusText == "Available") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Available");
                }
                else if (_CallStatusText == "Ringing In (ACD)") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingIn_ACD");
                }
                else if (_CallStatusText == "Ringing Callback") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingIn_ACD_Callback");
                }
                else if (_CallStatusText == "Ringing Out (Private)") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingOut_Private");
                }
                else if (_CallStatusText == "Ringing Scheduled") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingOut_ACD_Scheduled");
                }
                else if (_CallStatusText == "Ringing Contact") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingOut_ACD_Contact");
                }
                else if (_CallStatusText == "Ringing Abandoned") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingOut_ACD_Abandoned");
                }
                else if (_CallStatusText == "Connected Scheduled") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected_ACD_Scheduled");
                }
                else if (_CallStatusText == "Connected Contact") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected_ACD_Contact");
                }
                else if (_CallStatusText == "Connected Abandoned") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected_ACD_Abandoned");
                }
                else if (_CallStatusText == "Held Outbound") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Held_Outbound");
                }
                else if (_CallStatusText == "Connected (ACD)") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected_ACD");
                }
                else if (_CallStatusText == "Connected Callback") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected_ACD_Callback");
                }
                else if (_CallStatusText == "Wrap-up") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Wrap_up");
                }
                else if (_CallStatusText == "Preparation") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Preparation");
                }
                else if (_CallStatusText == "Ringing In (Private)") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_RingingIn_Private");
                }
                else if (_CallStatusText == "Connected (Private)") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected_Private");
                }
                else if (_CallStatusText == "Off Hook") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Off_Hook");
                }
                else if (_CallStatusText == "Held") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Held");
                }
                else if (_CallStatusText == "Held Callback") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Held_Callback");
                }
                else if (_CallStatusText == "Ringing") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Ringing");
                }
                else if (_CallStatusText == "Connected") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Connected");
                }
                else if (_CallStatusText == "Occupied") {
                    Result = GetStr_UC_CallStatus_Resource("UControl_CallStatus_Occupied");
                }
            }
            catch (Exception er) {
                Log4Net.WriteException(er);
            }
            return Result;
        }
        /// <summary>
        /// A new helper is created per lookup; on failure the error is logged and an empty string
        /// returned.
        /// </summary>
        private string GetStr_UC_CallStatus_Resource(string StringName) {
            string Result = string.Empty;
            try {
                ResourceFilesHelper resourceFilesHelper = new ResourceFilesHelper();
                Result = resourceFilesHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception er) {
                Log4Net.WriteLog(er.ToString(), LogType.ERROR);
            }
            return Result;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout and text come from the resource file; both copy controls share lbl_Copy_Click,
        /// and the contacts arrow and change-availability label each wire their own click handler.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UControl_CallStatus));
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.lbl_CallStatus = new System.Windows.Forms.Label();
            this.lbl_Line03 = new System.Windows.Forms.Label();
            this.lbl_Duration = new System.Windows.Forms.Label();
            this.lbl_CallStatus_Img = new System.Windows.Forms.Label();
            this.lbl_Line01 = new System.Windows.Forms.Label();
            this.lbl_Line02 = new System.Windows.Forms.Label();
            this.lbl_Contacts = new System.Windows.Forms.Label();
            this.pbox_RecordingImg = new System.Windows.Forms.PictureBox();
            this.lbl_ChangeAvailability = new System.Windows.Forms.Label();
            this.lbl_Copy = new System.Windows.Forms.Label();
            this.pb_Copy = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_RecordingImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Copy)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = System.Drawing.Color.White;
            this.panel_Line01.Name = "panel_Line01";
            // 
            // lbl_CallStatus
            // 
            resources.ApplyResources(this.lbl_CallStatus, "lbl_CallStatus");
            this.lbl_CallStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CallStatus.ForeColor = System.Drawing.Color.White;
            this.lbl_CallStatus.Name = "lbl_CallStatus";
            // 
            // lbl_Line03
            // 
            resources.ApplyResources(this.lbl_Line03, "lbl_Line03");
            this.lbl_Line03.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Line03.ForeColor = System.Drawing.Color.LightGray;
            this.lbl_Line03.Name = "lbl_Line03";
            // 
            // lbl_Duration
            // 
            resources.ApplyResources(this.lbl_Duration, "lbl_Duration");
            this.lbl_Duration.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Duration.ForeColor = System.Drawing.Color.LightGray;
            this.lbl_Duration.Name = "lbl_Duration";
            // 
            // lbl_CallStatus_Img
            // 
            this.lbl_CallStatus_Img.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CallStatus_Img.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbl_CallStatus_Img, "lbl_CallStatus_Img");
            this.lbl_CallStatus_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.vACD_Circle_Minus_Blue;
            this.lbl_CallStatus_Img.Name = "lbl_CallStatus_Img";
            // 
            // lbl_Line01
            // 
            this.lbl_Line01.AutoEllipsis = true;
            this.lbl_Line01.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_Line01, "lbl_Line01");
            this.lbl_Line01.ForeColor = System.Drawing.Color.LightGray;
            this.lbl_Line01.Name = "lbl_Line01";
            // 
            // lbl_Line02
            // 
            resources.ApplyResources(this.lbl_Line02, "lbl_Line02");
            this.lbl_Line02.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Line02.ForeColor = System.Drawing.Color.LightGray;
            this.lbl_Line02.Name = "lbl_Line02";
            // 
            // lbl_Contacts
            // 
            this.lbl_Contacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Contacts.Image = global::RainbowDockDesktopApp.Properties.Resources.down_arrow;
            resources.ApplyResources(this.lbl_Contacts, "lbl_Contacts");
            this.lbl_Contacts.Name = "lbl_Contacts";
            this.lbl_Contacts.Click += new System.EventHandler(this.lbl_Contacts_Click);
            // 
            // pbox_RecordingImg
            // 
            this.pbox_RecordingImg.Image = global::RainbowDockDesktopApp.Properties.Resources.Led_Maroon_12;
            resources.ApplyResources(this.pbox_RecordingImg, "pbox_RecordingImg");
            this.pbox_RecordingImg.Name = "pbox_RecordingImg";
            this.pbox_RecordingImg.TabStop = false;
            // 
            // lbl_ChangeAvailability
            // 
            this.lbl_ChangeAvailability.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ChangeAvailability.Image = global::RainbowDockDesktopApp.Properties.Resources.UnAvailabilityChange;
            resources.ApplyResources(this.lbl_ChangeAvailability, "lbl_ChangeAvailability");
            this.lbl_ChangeAvailability.Name = "lbl_ChangeAvailability";
            this.lbl_ChangeAvailability.Click += new System.EventHandler(this.lbl_ChangeAvailability_Click);
            // 
            // lbl_Copy
            // 
            this.lbl_Copy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Copy.Image = global::RainbowDockDesktopApp.Properties.Resources.Copy_16;
            resources.ApplyResources(this.lbl_Copy, "lbl_Copy");
            this.lbl_Copy.Name = "lbl_Copy";
            this.lbl_Copy.Click += new System.EventHandler(this.lbl_Copy_Click);
            // 
            // pb_Copy
            // 
            this.pb_Copy.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Copy_16;
            resources.ApplyResources(this.pb_Copy, "pb_Copy");
            this.pb_Copy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Copy.Name = "pb_Copy";
            this.pb_Copy.TabStop = false;
            this.pb_Copy.Click += new System.EventHandler(this.lbl_Copy_Click);
            // 
            // UControl_CallStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.ACD_CallStatusBack_Sq;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pb_Copy);
            this.Controls.Add(this.lbl_Copy);
            this.Controls.Add(this.lbl_ChangeAvailability);
            this.Controls.Add(this.pbox_RecordingImg);
            this.Controls.Add(this.lbl_Contacts);
            this.Controls.Add(this.lbl_Line02);
            this.Controls.Add(this.lbl_Line01);
            this.Controls.Add(this.lbl_Duration);
            this.Controls.Add(this.lbl_Line03);
            this.Controls.Add(this.lbl_CallStatus);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.lbl_CallStatus_Img);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.Name = "UControl_CallStatus";
            ((System.ComponentModel.ISupportInitialize)(this.pbox_RecordingImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Copy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
