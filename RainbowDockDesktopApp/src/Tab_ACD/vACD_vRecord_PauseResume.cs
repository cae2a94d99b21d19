/*
 * Tracks call-recording state for the agent's current call and drives the recording button and an
 * auto-resume countdown on the main form. Recording-status events enter through
 * Process_RecordingStatusEvent, which drops repeated idle events and passes the rest to
 * Update_RecordingStatus. That method runs on the UI thread, stores the event in
 * CurrentRecordingInfo and CurrentCallID, and starts or stops a 200 ms timer. While a recording is
 * paused, the timer counts down to a deadline and calls vRecordResumeCall once it passes.
 * vRecordPauseCall and vRecordResumeCall send a request to the controller only when CurrentCallID
 * is set, and Apply_isvRecord_Enabled clears CurrentRecordingInfo so that the next event is always
 * accepted.
 */
using LogApp;
using System;
using System.Windows.Forms;
using vCOMConfig;
namespace RainbowDockDesktopApp.Tab_ACD
{
    public class vACD_vRecord_PauseResume
    {
        #region Fields (9)
        /// <summary>
        /// Last accepted recording event, rebuilt as a new instance in Update_RecordingStatus. It
        /// is null until the first event arrives and again after Apply_isvRecord_Enabled, and while
        /// it is null any event passes the repeat filter.
        /// </summary>
        public vCOMConfig.csRecordingInfo CurrentRecordingInfo;
        /// <summary>
        /// Auto-resume delay in seconds, taken from the most recent paused event.
        /// </summary>
        private Int32 Interval;
        public bool ACD_vRecordEnabled_Server;

        /// <summary>
        /// Set only by SetPauseResume_Availibility from a heartbeat value. In the code shown it is
        /// read only for logging.
        /// </summary>
        public bool isPauseResume_Available = false;
        private System.Windows.Forms.Timer timer_AutoCallResumeVRecord;

        /// <summary>
        /// Call the pause and resume requests act on. When it is empty both methods send nothing;
        /// Update_RecordingStatus clears it for any status other than started or paused.
        /// </summary>
        public string CurrentCallID = String.Empty;

        /// <summary>
        /// LastStatus and LastCallID record the previous event for the log line in
        /// Update_RecordingStatus.
        /// </summary>
        private vCOMConfig.RECORDING_STATUS LastStatus = RECORDING_STATUS.RECORDING_STATUS_IDLE;
        /// <summary>
        /// Despite its name, this holds the moment the auto-resume countdown reaches zero, not the
        /// moment recording was paused.
        /// </summary>
        private DateTime PausedTime = System.DateTime.Now;
        private string LastCallID = String.Empty;
        #endregion Fields
        #region Constructors (1)
        /// <summary>
        /// Creates the countdown timer but does not start it; an exception here is logged rather
        /// than thrown.
        /// </summary>
        public vACD_vRecord_PauseResume()
        {
            try
            {
                Initialize_timerCallResumeVRecord();

            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }
        #endregion Constructors

        #region Methods (11)

        // Public Methods (7) 

        public void SetPauseResume_Availibility(string HBValue)
        {
            try
            {
                // Accepts "vRECORD:<bool>" values. For example, "vRECORD:true" sets the flag, and
                // "vRECORD:abc" fails TryParse and sets it false. A bare "vRECORD" throws on
                // vHB[1], which is caught and logged, so the flag keeps its old value. Any other
                // prefix is ignored.
                if (!string.IsNullOrWhiteSpace(HBValue))
                {
                    string[] vHB = HBValue.Split(':');

                    if (vHB[0] == "vRECORD")
                    {
                        string strttb_NewUsername = vHB[1];
                        bool vRecord_ispauseavailble = false;
                        bool.TryParse(strttb_NewUsername, out vRecord_ispauseavailble);

                        isPauseResume_Available = vRecord_ispauseavailble;
                    }
                }
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }

        public void Process_RecordingStatusEvent(csRecordingInfo recordingInfo)
        {
            try
            {
                // Events are dropped entirely while the dock setting for agent recording is off.
                bool CurrentSettingvRecordEnabled = FormMain.controller.ACDTab_Controller.ACD_EnableAgentvRecord_Dock;
                if (CurrentSettingvRecordEnabled)
                {
                    // Only a repeated idle event is dropped. For example, if the stored status is
                    // STARTED, an IDLE event is applied; a second IDLE then matches the stored
                    // status and is ignored. Any non-idle event is always applied, even if it
                    // repeats.
                    if ((CurrentRecordingInfo == null) || (recordingInfo.callstatus != (RECORDING_STATUS.RECORDING_STATUS_IDLE)) || ((recordingInfo.callstatus == (RECORDING_STATUS.RECORDING_STATUS_IDLE)) && (recordingInfo.callstatus != (CurrentRecordingInfo.callstatus))))
                    {
                        Update_RecordingStatus(recordingInfo);
                    }
                    else
                    {
                        Log4Net.WriteLog("vACD-vRecord: Ignoring vRecord Event: callstatus Repeated: recordingInfo.callstatus [ " + recordingInfo.callstatus + " ] CurrentRecordingInfo.callstatus [ " + CurrentRecordingInfo.callstatus + " ] ", LogType.Info);
                    }
                }
                else
                {
                    Log4Net.WriteLog("vACD-vRecord: Ignoring vRecord Event: ACD_EnableAgentvRecord_Dock in Settings [ " + CurrentSettingvRecordEnabled.ToString() + " ] isPauseResume_Available in HrtBeat [ " + isPauseResume_Available.ToString() + " ] ", LogType.Info);
                }
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }

        /// <summary>
        /// Applies an accepted event to the UI and the stored state. The timer, the button and
        /// CurrentRecordingInfo are all touched on the form's thread.
        /// </summary>
        private void Update_RecordingStatus(csRecordingInfo info)
        {
            try
            {
                // Invoke runs this same method synchronously on the UI thread, so events raised on
                // other threads still update controls and fields in order.
                if (FormMain.controller.formMain.InvokeRequired)
                {
                    FormMain.controller.formMain.Invoke(new Delegate_Update_RecordingStatus(Update_RecordingStatus), new object[] { info });
                }
                else
                {
                    Log4Net.WriteLog("vACD-vRecord: Current Status:" + info.callstatus.ToString() + " old:" + LastStatus.ToString() + " CallID New:" + info.CallID + " Old:" + LastCallID, LogType.Info);
                    Log4Net.WriteLog("vACD-vRecord: IsRecording: [ " + info.IsRecording.ToString() + " ]. IsPaused: [ " + info.IsPaused.ToString() + " ]. Recording StopppedOnce: [ " + info.IsStopppedOnce.ToString() + " ]", LogType.Info);

                    // Started and paused events are split by the event's own flags: not recording,
                    // recording but paused, or recording.
                    if ((info.callstatus == (vCOMConfig.RECORDING_STATUS.RECORDING_STATUS_STARTED)) || (info.callstatus == vCOMConfig.RECORDING_STATUS.RECORDING_STATUS_PAUSED))
                    {
                        // With recording off, the countdown is hidden and stopped, so a pause that
                        // was pending is not auto-resumed.
                        if(!(info.IsRecording))
                        {
                            Show_CallResume_Timer(false);
                            timer_AutoCallResumeVRecord.Stop();
                            FormMain.controller.formMain.uControl_ACD1.Set_UControl_Button_Recording(false, true);
                            CurrentRecordingInfo = new vCOMConfig.csRecordingInfo(info.callstatus, info.CallID, info.Device, info.AutoResumeInterval, info.IsPaused, info.IsRecording, info.IsStopppedOnce, info.RefCallID, info.CallDirection, info.CLI, info.DDI, info.IsCalldiscarded);
                            CurrentCallID = info.CallID;
                        }
                        else if (info.IsPaused)
                        {
                            // The deadline is now plus AutoResumeInterval. For example, an
                            // interval of 30 at 10:00:00 gives a deadline of 10:00:30, which the
                            // timer counts down as 00:30 to 00:00.
                            Interval = info.AutoResumeInterval;
                            PausedTime = DateTime.Now;
                            PausedTime = PausedTime.AddSeconds(Interval);                         
                            Show_CallResume_Timer(true);
                            timer_AutoCallResumeVRecord.Start();
                            FormMain.controller.formMain.uControl_ACD1.Set_UControl_Button_Recording(true, true);
                            CurrentRecordingInfo = new vCOMConfig.csRecordingInfo(info.callstatus, info.CallID, info.Device, info.AutoResumeInterval, info.IsPaused, info.IsRecording, info.IsStopppedOnce, info.RefCallID, info.CallDirection, info.CLI, info.DDI, info.IsCalldiscarded);
                            CurrentCallID = info.CallID;
                        }
                        else
                        {
                            // Recording is active and not paused, so any countdown left from an
                            // earlier pause is cancelled.
                            Show_CallResume_Timer(false);
                            timer_AutoCallResumeVRecord.Stop();
                            FormMain.controller.formMain.uControl_ACD1.Set_UControl_Button_Recording(true,false);
                            CurrentRecordingInfo = new vCOMConfig.csRecordingInfo(info.callstatus, info.CallID, info.Device, info.AutoResumeInterval, info.IsPaused, info.IsRecording, info.IsStopppedOnce, info.RefCallID, info.CallDirection, info.CLI, info.DDI, info.IsCalldiscarded);                            
                            CurrentCallID = info.CallID;
                        }
                        
                    }
                    else
                    {
                        // Any other status ends tracking of the call: the call IDs are cleared, so
                        // pause and resume requests send nothing until a started or paused event
                        // arrives.
                        Show_CallResume_Timer(false);
                        timer_AutoCallResumeVRecord.Stop();
                        FormMain.controller.formMain.uControl_ACD1.Set_UControl_Button_Recording(false, false);
                        CurrentRecordingInfo = new vCOMConfig.csRecordingInfo(info.callstatus, info.CallID, info.Device, info.AutoResumeInterval, info.IsPaused, info.IsRecording, info.IsStopppedOnce, info.RefCallID, info.CallDirection, info.CLI, info.DDI, info.IsCalldiscarded);                     
                        CurrentCallID = string.Empty;
                        LastCallID = String.Empty;
                    }
                    // Runs after every branch, so LastCallID is the stored call ID or empty.
                    LastCallID = CurrentCallID;
                    LastStatus = info.callstatus;
                }
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }


        /// <summary>
        /// Asks the controller to pause recording on the current call. It differs from
        /// vRecordResumeCall only in the fifth constructor argument, which is true here.
        /// </summary>
        public void vRecordPauseCall()
        {
            try
            {
                // Trim means a call ID of spaces only counts as no call.
                if (CurrentCallID.Trim().Length > 0)
                {
                    string Extension = FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension;
                    // Built from the stored event's recording flag and call details plus the
                    // agent's current phone extension.
                    vCOMConfig.csRODAction vRODAct = new vCOMConfig.csRODAction(ROD_ACTIONS.vRECORD,
                                                                                CurrentCallID,
                                                                                Extension,
                                                                                CurrentRecordingInfo.IsRecording,
                                                                                true,
                                                                                CurrentRecordingInfo.RefCallID,
                                                                                CurrentRecordingInfo.CallDirection,
                                                                                CurrentRecordingInfo.CLI,
                                                                                CurrentRecordingInfo.DDI,
                                                                                 string.Empty);

                    FormMain.controller.ACDTab_Controller.SendvACD_PauseResumeUpdate(vRODAct);
                }
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }

        /// <summary>
        /// Sends the same request as vRecordPauseCall with the fifth argument false. It is also
        /// called by the countdown when the deadline passes.
        /// </summary>
        public void vRecordResumeCall()
        {
            try
            {
                if (CurrentCallID.Trim().Length > 0)
                {
                    string Extension = FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension;
                    vCOMConfig.csRODAction vRODAct = new vCOMConfig.csRODAction(ROD_ACTIONS.vRECORD,
                                                                                CurrentCallID,
                                                                                Extension,
                                                                                CurrentRecordingInfo.IsRecording,
                                                                                false,
                                                                                CurrentRecordingInfo.RefCallID,
                                                                                CurrentRecordingInfo.CallDirection,
                                                                                CurrentRecordingInfo.CLI,
                                                                                CurrentRecordingInfo.DDI,
                                                                                 string.Empty);

                    FormMain.controller.ACDTab_Controller.SendvACD_PauseResumeUpdate(vRODAct);
                }
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }

        private void Initialize_timerCallResumeVRecord()
        {
            try
            {
                timer_AutoCallResumeVRecord = new System.Windows.Forms.Timer();
                // A Windows Forms timer raises Tick on the UI thread. Ticking every 200 ms keeps
                // the mm:ss display current to within a fraction of a second.
                timer_AutoCallResumeVRecord.Interval = 200;
                timer_AutoCallResumeVRecord.Tick += new EventHandler(timerCallResumeVRecord_Tick);

            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }

        private void timerCallResumeVRecord_Tick(object sender, EventArgs e)
        {
            try
            {
                // With no stored event there is nothing to count down, so the timer stops itself.
                if (CurrentRecordingInfo == null)
                {
                    timer_AutoCallResumeVRecord.Stop();
                }
                else if (CurrentRecordingInfo.IsPaused)
                {
                    // Remaining time until the deadline. It becomes negative once the deadline has
                    // passed.
                    TimeSpan tsDateDiff = PausedTime.Subtract(DateTime.Now);
                    if (tsDateDiff.TotalSeconds >= 0)
                    {
                        // The remaining ticks are formatted as a time of day. For example, 90
                        // seconds left shows as "01:30".
                        System.DateTime time = new DateTime(tsDateDiff.Ticks);
                        Set_CallResume_Timer_Text(time.ToString("mm:ss"));
                    }

                    // At exactly zero both branches run, first showing 00:00 from the remaining
                    // time and then resuming. When the value is negative, only the resume branch
                    // runs. Stopping here means the resume request is sent once per countdown.
                    if (tsDateDiff.TotalSeconds <= 0)
                    {
                        vRecordResumeCall();
                        Set_CallResume_Timer_Text("00:00");
                        timer_AutoCallResumeVRecord.Stop();
                    }
                }



            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }


        /// <summary>
        /// Set_CallResume_Timer_Text and Show_CallResume_Timer forward to the main form's ACD
        /// control, marshalling through Invoke when they are called off the UI thread.
        /// </summary>
        public void Set_CallResume_Timer_Text(string _Text)
        {
            try
            {
                if (FormMain.controller.formMain.InvokeRequired)
                {
                    FormMain.controller.formMain.Invoke(new Delegate_Set_CallResume_Timer_Text(Set_CallResume_Timer_Text), new object[] { _Text });
                }
                else
                {
                    FormMain.controller.formMain.uControl_ACD1.Set_CallResume_Timer_Text(_Text);
                }

            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }

        }

        public void Show_CallResume_Timer(bool isShow)
        {
            try
            {
                if (FormMain.controller.formMain.InvokeRequired)
                {
                    FormMain.controller.formMain.Invoke(new Delegate_Show_CallResume_Timer(Show_CallResume_Timer), new object[] { isShow });
                }
                else
                {
                    FormMain.controller.formMain.uControl_ACD1.Show_CallResume_Timer(isShow);
                }

            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }

        }


        /// <summary>
        /// The record button is shown only when recording is enabled and the controller does not
        /// report the version as older than 3.1.46. For example, enabled with an older version
        /// leaves it hidden.
        /// </summary>
        public void Apply_isvRecord_Enabled(bool isvRecord_Enabled,string Current_vSuiteVersion_Str)
        {
            try
            {
                bool CalRecordButonVisible = true;
                if (FormMain.controller.ACDTab_Controller.isVersionOlderThan_3_1_46(Current_vSuiteVersion_Str))
                    CalRecordButonVisible = false;

                if (!isvRecord_Enabled)
                    CalRecordButonVisible = false;

                // Assigned before the UI update so the value is already set when Set_TabSettings
                // runs. Set_UControl_vACD_BtnRecording assigns it again on the UI thread.
                ACD_vRecordEnabled_Server = CalRecordButonVisible;
                Set_UControl_vACD_BtnRecording(CalRecordButonVisible);
                FormMain.controller.Set_TabSettings();
                Log4Net.WriteLog("vACD: vRecordEnabled [ " + isvRecord_Enabled.ToString() + " ] Current_vSuiteVersion [ " + Current_vSuiteVersion_Str + " ] Min_vSuiteVer [ 3.1.46 ] . Auto Pause/Resume button visible: [ " + CalRecordButonVisible.ToString() + " ].", LogType.Info);
                // Clearing the stored event makes the next recording event pass the repeat filter
                // in Process_RecordingStatusEvent.
                CurrentRecordingInfo = null;
            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }

        }

        #endregion Methods

        #region Delegates and Events (4)

        // Delegates (4) 

        private delegate void Delegate_Update_RecordingStatus(csRecordingInfo info2);
        /// <summary>
        /// Delegate types used with Invoke to re-enter the matching method on the form's thread.
        /// </summary>
        private delegate void Delegate_Show_CallResume_Timer(Boolean _isShow);
        private delegate void Delegate_Set_CallResume_Timer_Text(string _Txt);
        private delegate void Delegate_Set_UControl_vACD_BtnRecording(bool isEnb);

        /// <summary>
        /// Sets the server flag, clears the stored event and resizes the wrap-up and recording
        /// buttons on the main form's ACD control, all on the UI thread.
        /// </summary>
        private void Set_UControl_vACD_BtnRecording(bool isvRecord_Enabled)
        {
            try
            {
                if (FormMain.controller.formMain.InvokeRequired)
                {
                    FormMain.controller.formMain.Invoke(new Delegate_Set_UControl_vACD_BtnRecording(Set_UControl_vACD_BtnRecording), new object[] { isvRecord_Enabled });
                }
                else
                {
                    ACD_vRecordEnabled_Server = isvRecord_Enabled;
                    CurrentRecordingInfo = null;
                    FormMain.controller.formMain.uControl_ACD1.Resize_BtnWrapup_BtnRecording(isvRecord_Enabled);
                }

            }
            catch (Exception ex)
            {

                Log4Net.WriteLog((ex.ToString()), LogType.Error);
            }
        }

        #endregion Delegates and Events
    }
}
