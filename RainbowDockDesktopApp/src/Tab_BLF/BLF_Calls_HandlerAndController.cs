/*
 * Tracks at most two phone calls in two fixed slots and mirrors them onto the two call panels of
 * the busy-lamp tab. Incoming SDK call events flow through UpdateCall_Event into Show_CallInfo,
 * which drops malformed IDs, unhandled statuses and echoes of the same call from another device,
 * then places, updates, promotes or clears a slot. Every slot change ends in Set_SelectedCall and
 * Set_CallControls, which decide which panel is highlighted and which buttons the tab enables. The
 * user actions (dial, answer, release, hold or retrieve, transfer) read the slots and forward call
 * IDs to the controller's blf_RbwAPI. BLF_Call is the per-slot record that all of these methods
 * read and write.
 */
using LogApp;
using Rainbow;
using Rainbow.Model;
using System;

namespace RainbowDockDesktopApp.Tab_BLF
{
    /// <summary>
    /// Slot state is shared by the event path and the user-action methods without locking, so both
    /// must run on the same thread for the slots to stay consistent.
    /// </summary>
    public class BLF_Calls_HandlerAndController
    {
        /// <summary>
        /// Slot 1 drives uControl_CallInfo1 and always holds the older call; when it ends while
        /// slot 2 is busy, slot 2 is moved up into it.
        /// </summary>
        BLF_Call BLF_Call_01;
        /// <summary>
        /// Slot 2 drives uControl_CallInfo2 and is only filled when slot 1 is already busy; a third
        /// concurrent call finds no free slot and is not shown.
        /// </summary>
        BLF_Call BLF_Call_02;

        /// <summary>
        /// Recipient for SendMessage, assigned by callers; while it is null, SendMessage does
        /// nothing.
        /// </summary>
        public Contact Contact_ToSendMsg;

        private BLFTabController bLFTabController;
        /// <summary>
        /// Keeps the tab controller for its blf_RbwAPI and starts both slots empty, with Call_STATE
        /// "Idle" and no ID.
        /// </summary>
        public BLF_Calls_HandlerAndController(BLFTabController _csController)
        {
            try
            {                
                bLFTabController = _csController;

                BLF_Call_01 = new BLF_Call();
                BLF_Call_02 = new BLF_Call();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Entry point for SDK call updates; all slot changes caused by remote events start here.
        /// </summary>
        public void UpdateCall_Event(Call call)
        {
            try
            {
                Show_CallInfo(call);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Order matters here: the ID check comes first, then is_ProcessEvent, whose duplicate
        /// check may rewrite a slot's stored CallID, and only then the slot match, so later events
        /// carrying the rewritten ID find their slot.
        /// </summary>
        private void Show_CallInfo(Call call)
        {
            try
            {
                // IDs whose second '#' segment is "0" are dropped before any slot is touched.
                if(isInvalidEvent(call.Id)){ return; }

                // False either for a status outside the handled list or for a duplicate from
                // another device; the duplicate case may already have updated a slot.
                if(!is_ProcessEvent(call))
                {
                    Log4Net.WriteLog("This CallStatus event is not hadled so event is ignored: " +
                        "CallId [ " + call.Id +  " ] CallStatus [ " + call.CallStatus + " ]", LogType.INFO);
                    return;
                }
                
                // Never empty past this point, since is_ProcessEvent only passes statuses that
                // Get_CallState maps.
                string Call_STATE = Get_CallState(call);
                
                bool isAlreadyCall_01 = is_AlreadyCall_01(call);
                bool isAlreadyCall_02 = is_AlreadyCall_02(call);

                    // Unknown call: an Idle event for it is ignored, otherwise it takes slot 1 if
                    // free (and is hard-selected), else slot 2 if free, else nothing happens.
                    if (isAlreadyCall_01 == false && isAlreadyCall_02 == false)
                    {
                        if (Call_STATE != "Idle")
                        {
                            if (BLF_Call_01.isCallExist == false)
                            {
                                Update_CallInfo_01(call, true);
                                Set_SelectedCall(true, true);
                            }
                            else if (BLF_Call_02.isCallExist == false)
                            {
                                Update_CallInfo_02(call, true);
                                
                            }
                        }                        
                    }
                    else if (isAlreadyCall_01 == true)
                    {
                        // When slot 1 ends while slot 2 is busy, slot 2's record is copied into
                        // slot 1 and redrawn on panel 1, then slot 2 is cleared; the call argument
                        // to Update_CallInfo_02 is not read when clearing.
                        if (Call_STATE == "Idle")
                        {   
                            if(BLF_Call_02.isCallExist == true)
                            {
                                // GetCopy gives slot 1 its own record, so the ClearData on slot 2
                                // that follows does not also wipe slot 1.
                                BLF_Call_01 = BLF_Call_02.GetCopy(BLF_Call_02);
                                Update_CallInfo_01(BLF_Call_01.Call_Current, true);
                                Update_CallInfo_02(call, false);
                            }
                            else
                            {
                                Update_CallInfo_01(call, false);
                            }
                        }
                        else
                        {
                            Update_CallInfo_01(call, true);
                        }
                        
                    }
                    else
                    {
                        // Slot 2 ending never moves slot 1; it just frees slot 2, and
                        // Update_CallInfo_02 moves the selection back to slot 1.
                        if (Call_STATE == "Idle")
                        {   
                            Update_CallInfo_02(call, false);                            
                        }
                        else
                        {
                            Update_CallInfo_02(call, true);
                            
                        }
                    }                
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// With IsShow false, call is never read, which is why ClearAllCalls can pass null. With
        /// IsShow true, the slot takes the call's ID and object, and number and state are only
        /// overwritten when non-empty, so an event with no participants keeps the number shown
        /// earlier. It always ends with a soft selection of slot 1, which moves the highlight only
        /// when slot 1 is Calling or Ringing, and then refreshes the controls.
        /// </summary>
        private bool Update_CallInfo_01(Call call, bool IsShow)
        {
            bool isCallDetailsUpdated = false;

            try
            {
                if(IsShow == false)
                {
                    BLF_Call_01.ClearData();
                    FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo1.SetCallStatus("", "", false);
                }
                else
                {
                    BLF_Call_01.isCallExist = true;
                    BLF_Call_01.CallID = call.Id;
                    BLF_Call_01.Call_Current = call;


                    // Get_Number returns an empty string when Participants is empty or cannot be
                    // read.
                    string Number = Get_Number(call);
                    if (string.IsNullOrWhiteSpace(Number) == false)
                    {
                        BLF_Call_01.Number = Number;
                    }

                    string Call_STATE = Get_CallState(call);
                    if (string.IsNullOrWhiteSpace(Call_STATE) == false)
                    {
                        BLF_Call_01.Call_STATE = Call_STATE;
                    }

                    FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo1.SetCallStatus(BLF_Call_01.Call_STATE, BLF_Call_01.Number, true);
                }
                Set_SelectedCall(false, true);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return isCallDetailsUpdated;
        }
        /// <summary>
        /// Mirrors Update_CallInfo_01 for panel 2, with different selection handling: clearing slot
        /// 2 hard-selects slot 1, while showing slot 2 only takes the highlight when slot 2 is
        /// Calling or Ringing. Example: slot 1 Connected, a new incoming call arrives as Ringing in
        /// slot 2, so panel 2 becomes selected and the controls follow its state.
        /// </summary>
        private bool Update_CallInfo_02(Call call, bool IsShow)
        {
            bool isCallDetailsUpdated = false;

            try
            {
                if (IsShow == false)
                {
                    BLF_Call_02.ClearData();

                    // The highlight goes back to slot 1 so that a selection never stays on an
                    // empty panel 2.
                    FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo2.SetCallStatus("", "", false);
                    Set_SelectedCall(true, true);
                }
                else
                {
                    BLF_Call_02.isCallExist = true;
                    BLF_Call_02.CallID = call.Id;
                    BLF_Call_02.Call_Current = call;

                    string Number = Get_Number(call);
                    if (string.IsNullOrWhiteSpace(Number) == false)
                    {
                        BLF_Call_02.Number = Number;
                    }

                    string Call_STATE = Get_CallState(call);
                    if (string.IsNullOrWhiteSpace(Call_STATE) == false)
                    {
                        BLF_Call_02.Call_STATE = Call_STATE;
                    }

                    FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo2.SetCallStatus(BLF_Call_02.Call_STATE, BLF_Call_02.Number, true);

                    Set_SelectedCall(false, false);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return isCallDetailsUpdated;
        }

        /// <summary>
        /// Slot 1 is cleared first; clearing slot 2 then hard-selects the now empty slot 1, so both
        /// panels are blank and the controls are set from the "Idle" state.
        /// </summary>
        public void ClearAllCalls()
        {
            try
            {
                Update_CallInfo_01(null, false);
                Update_CallInfo_02(null, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// isFirstCall_Event picks the slot whose state is tested and the slot to select;
        /// isHardSelected forces the move, otherwise only a Calling or Ringing slot takes the
        /// highlight, so a connected or held call never steals it. The flags are written so that at
        /// most one slot is selected. Set_CallControls runs even when the selection is left as it
        /// was.
        /// </summary>
        public void Set_SelectedCall(bool isHardSelected, bool isFirstCall_Event)
        {
            try
            {
                string Call_STATE_New = BLF_Call_01.Call_STATE;
                if (isFirstCall_Event == false)
                {
                    Call_STATE_New = BLF_Call_02.Call_STATE;
                }

                if (isHardSelected == true ||
                        Call_STATE_New == "Calling" ||
                        Call_STATE_New == "Ringing")
                {
                    BLF_Call_01.isCall_Selected = isFirstCall_Event;
                    FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo1.Set_SelectedState(isFirstCall_Event);
                    // Slot 2 is marked only when it was the target and holds a call; every other
                    // path clears its flag, so choosing slot 1 always deselects slot 2.
                    if (isFirstCall_Event == false && BLF_Call_02.isCallExist == true)
                    {
                        BLF_Call_02.isCall_Selected = true;
                        FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo2.Set_SelectedState(true);
                    }
                    else
                    {
                        BLF_Call_02.isCall_Selected = false;
                        FormMain.controller.formMain.uControl_BLF1.uControl_CallInfo2.Set_SelectedState(false);
                    }
                    if (BLF_Call_01.isCall_Selected == true)
                    {
                        Log4Net.WriteLog("Call Selected 01: ContactNumber: [ " + BLF_Call_01.Number + " ] CallID: [ " + BLF_Call_01.CallID + " ]", LogType.INFO);
                    }
                    else if (BLF_Call_02.isCall_Selected == true)
                    {
                        Log4Net.WriteLog("Call Selected 02: ContactNumber: [ " + BLF_Call_02.Number + " ] CallID: [ " + BLF_Call_02.CallID + " ]", LogType.INFO);
                    }
                }
                Set_CallControls();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// The state passed to the tab is the selected slot's, or "Idle" when neither is selected.
        /// Transfer is offered only while both slots exist and each is Calling, Connected or Held;
        /// for example Held plus Connected gives true, Ringing plus Connected gives false.
        /// </summary>
        private void Set_CallControls()
        {
            try
            {

                string Call_STATE = "Idle";
                
                if (BLF_Call_01.isCall_Selected == true)
                {
                    Call_STATE = BLF_Call_01.Call_STATE;
                }
                else if (BLF_Call_02.isCall_Selected == true)
                {
                    Call_STATE = BLF_Call_02.Call_STATE;
                }
                
                bool Has_TransferCapability = false;

                if (BLF_Call_01.isCallExist == true && BLF_Call_02.isCallExist == true)
                {
                    if (BLF_Call_01.Call_STATE == "Calling" || 
                            BLF_Call_01.Call_STATE == "Connected" || 
                            BLF_Call_01.Call_STATE == "Held")
                    {
                        if(BLF_Call_02.Call_STATE == "Calling" || 
                                BLF_Call_02.Call_STATE == "Connected" || 
                                BLF_Call_02.Call_STATE == "Held")
                        {
                            Has_TransferCapability = true;
                        }
                    }
                }
                
                FormMain.controller.formMain.uControl_BLF1.Set_CallControls(Call_STATE, Has_TransferCapability);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// An empty slot holds string.Empty, so it matches no event with a non-empty ID; a null
        /// call throws, which is logged, and the result stays false.
        /// </summary>
        private bool is_AlreadyCall_01(Call call)
        {
            bool isPresent = false;
            try
            {
                if(BLF_Call_01.CallID == call.Id) { isPresent = true; }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            
            return isPresent;
        }
        private bool is_AlreadyCall_02(Call call)
        {
            bool isPresent = false;
            try
            {
                if (BLF_Call_02.CallID == call.Id) { isPresent = true; }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return isPresent;
        }
        /// <summary>
        /// Maps SDK statuses to the display strings used throughout this class: EARLYMEDIA shows as
        /// "Ringing", both local and remote hold show as "Held", and NON_EXISTENT becomes "Idle",
        /// the value that frees a slot. Any other status returns an empty string, which the
        /// Update_CallInfo methods treat as "keep the previous state".
        /// </summary>
        private string Get_CallState(Call call)
        {
            string Call_STATE = "";
            try
            {
                //Idle, Calling, 
                //Ringing, Connected, Held
                if (call.CallStatus == Call.Status.CALLING)
                {
                    Call_STATE = "Calling";
                }
                else if (call.CallStatus == Call.Status.RINGING)
                {
                    Call_STATE = "Ringing";
                }
                else if (call.CallStatus == Call.Status.EARLYMEDIA)
                {
                    Call_STATE = "Ringing";
                }
                else if (call.CallStatus == Call.Status.ACCEPTED)
                {
                    Call_STATE = "Connected";
                }
                else if (call.CallStatus == Call.Status.LOCAL_HOLD)
                {
                    Call_STATE = "Held";//Held (Me)
                }
                else if (call.CallStatus == Call.Status.REMOTE_HOLD)
                {
                    Call_STATE = "Held";//Held (Other)
                }
                else if (call.CallStatus == Call.Status.NON_EXISTENT)
                {
                    Call_STATE = "Idle";
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return Call_STATE;
        }
       
        /// <summary>
        /// The accepted status list must match the statuses Get_CallState maps. For an accepted
        /// status, the result comes from is_DuplicateCall, which returns true when the event should
        /// go ahead.
        /// </summary>
        private bool is_ProcessEvent(Call call)
        {
            bool IsToBeprocessed = false;
            try
            {
                if (call.CallStatus == Call.Status.CALLING)
                {
                    IsToBeprocessed = true;
                }
                else if (call.CallStatus == Call.Status.RINGING)
                {
                    IsToBeprocessed = true;
                }
                else if (call.CallStatus == Call.Status.EARLYMEDIA)
                {
                    IsToBeprocessed = true;
                }
                else if (call.CallStatus == Call.Status.ACCEPTED)
                {
                    IsToBeprocessed = true;
                }
                else if (call.CallStatus == Call.Status.LOCAL_HOLD)
                {
                    IsToBeprocessed = true;
                }
                else if (call.CallStatus == Call.Status.REMOTE_HOLD)
                {
                    IsToBeprocessed = true;
                }
                else if (call.CallStatus == Call.Status.NON_EXISTENT)
                {
                    IsToBeprocessed = true;
                }

                if (IsToBeprocessed == true)
                {
                    IsToBeprocessed = is_DuplicateCall(call);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return IsToBeprocessed;

        }
        /// <summary>
        /// Checks the event against each busy slot (one with both a CallID and a Call_Current). An
        /// event whose ID differs from the stored one but has the same first '#' segment and a
        /// different second segment is treated as the same call reported by another device and is
        /// suppressed unless it is ACCEPTED; either slot matching is enough. Example: stored "A#1", incoming "A#2", so
        /// the result is false. Suppressed events can still re-point the slot to the new ID, so
        /// later events on that device match directly.
        /// </summary>
        private bool is_DuplicateCall(Call call)
        {
            bool IsToBeprocessed = true;            
            try
            {
                                
                if (BLF_Call_01 != null)
                {                    
                    if (String.IsNullOrWhiteSpace(BLF_Call_01.CallID) == false && BLF_Call_01.Call_Current != null)
                    {
                        if (BLF_Call_01.CallID != call.Id)
                        {
                            if (isSameCallEvent_DiffDevice(BLF_Call_01.CallID, call.Id) == true)
                            {
                                IsToBeprocessed = false;
                                Log4Net.WriteLog("Dup Event Ignored: [Different DeviceType] - BLF_Call_01,  " +
                                    "ConversationId [ " + call.ConversationId +
                                    " ]. DeviceType [ " + call.DeviceType +
                                    " ]. call.Id [ " + call.Id +
                                    " ]. CallStatus [ " + call.CallStatus +
                                    " ]. ", LogType.INFO);

                                // The slot switches to the "SECONDARY" device's ID only once, when
                                // the stored call is not already from a "SECONDARY" device.
                                if (call.DeviceType == "SECONDARY"
                                        && BLF_Call_01.Call_Current.DeviceType != "SECONDARY")
                                {
                                    Log4Net.WriteLog("Updating CallID  - DeviceType == SECONDARY, BLF_Call_01,  " +
                                        "OldCallId [ " + BLF_Call_01.CallID +
                                        " ]. NewCallId [ " + call.Id +
                                        " ]. CallStatus [ " + call.CallStatus +
                                        " ]. ", LogType.INFO);
                                    BLF_Call_01.CallID = call.Id;
                                    BLF_Call_01.Call_Current = call;
                                }

                                // An ACCEPTED event re-points the slot to the answering device's
                                // ID whatever its device type and lets the event go ahead; this
                                // runs after the branch above, so both may apply to one event.
                                if (call.CallStatus == Call.Status.ACCEPTED)
                                {
                                    Log4Net.WriteLog("Updating CallID  - Old DeviceType == " + BLF_Call_01.Call_Current.DeviceType +
                                        " New DeviceType == " + call.DeviceType +
                                        ", BLF_Call_01,  OldCallId [ " + BLF_Call_01.CallID +
                                        " ]. NewCallId [ " + call.Id +
                                        " ]. CallStatus [ " + call.CallStatus +
                                        " ]. ", LogType.INFO);
                                    BLF_Call_01.CallID = call.Id;
                                    BLF_Call_01.Call_Current = call;
                                    IsToBeprocessed = true;
                                }
                            }
                        }
                    }
                }
                
                if (BLF_Call_02 != null)
                {
                    if (String.IsNullOrWhiteSpace(BLF_Call_02.CallID) == false && BLF_Call_02.Call_Current != null)
                    {
                        {
                            if (BLF_Call_02.CallID != call.Id)
                            {
                                if (isSameCallEvent_DiffDevice(BLF_Call_02.CallID, call.Id) == true)
                                {
                                    IsToBeprocessed = false;
                                    Log4Net.WriteLog("Dup Event Ignored: [Different DeviceType] - BLF_Call_02,  " +
                                        "ConversationId [ " + call.ConversationId +
                                        " ]. DeviceType [ " + call.DeviceType +
                                        " ]. call.Id [ " + call.Id +
                                        " ]. CallStatus [ " + call.CallStatus +
                                        " ]. ", LogType.INFO);

                                    if (call.DeviceType == "SECONDARY"
                                            && BLF_Call_02.Call_Current.DeviceType != "SECONDARY")
                                    {
                                        Log4Net.WriteLog("Updating CallID  - DeviceType == SECONDARY, BLF_Call_02,  " +
                                            "OldCallId [ " + BLF_Call_02.CallID +
                                            " ]. NewCallId [ " + call.Id +
                                            " ]. CallStatus [ " + call.CallStatus +
                                            " ]. ", LogType.INFO);
                                        BLF_Call_02.CallID = call.Id;
                                        BLF_Call_02.Call_Current = call;
                                    }

                                    if (call.CallStatus == Call.Status.ACCEPTED)
                                    {
                                        Log4Net.WriteLog("Updating CallID  - Old DeviceType == " + BLF_Call_02.Call_Current.DeviceType +
                                            " New DeviceType == " + call.DeviceType +
                                            ", BLF_Call_02,  OldCallId [ " + BLF_Call_02.CallID +
                                            " ]. NewCallId [ " + call.Id +
                                            " ]. CallStatus [ " + call.CallStatus +
                                            " ]. ", LogType.INFO);
                                        BLF_Call_02.CallID = call.Id;
                                        BLF_Call_02.Call_Current = call;
                                        IsToBeprocessed = true;
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return IsToBeprocessed;
        }
        
        private bool updateOldCallID(Call call)
        {
            return true;
        }

        /// <summary>
        /// Compares segment 0 and segment 1 of the two '#'-split IDs: same segment 0 with different
        /// segment 1 gives true. Example: "X#3" and "X#5" give true, "X#3" and "Y#5" give false. An
        /// ID with no '#' makes the index access throw, which is logged, and the result is false.
        /// </summary>
        private bool isSameCallEvent_DiffDevice(String OldCallID, String NewCallID)
        { 
            bool isTrue = false;            
            try
            {
                String[] CallIDArr_Old = OldCallID.Trim().Split('#');
                String[] CallIDArr_New = NewCallID.Trim().Split('#');
                String SameCallID_Old = CallIDArr_Old[0];
                String SameCallID_New = CallIDArr_New[0];
                
                if (SameCallID_Old == SameCallID_New &&
                        CallIDArr_Old[1] != CallIDArr_New[1])
                {
                    isTrue = true;
                    Log4Net.WriteLog("SameCallEvent_DiffDevice OldCallID  [ " + OldCallID +
                        " ]. NewCallID  [ " + NewCallID +
                        " ].", LogType.INFO);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return isTrue;
        }
        /// <summary>
        /// True only when the second '#' segment is exactly "0", for example "X#0"; an ID without
        /// '#' throws on the index, is logged, and counts as valid.
        /// </summary>
        private bool isInvalidEvent(String NewCallID)
        {
            bool isTrue = false;
            try
            {
                String[] CallIDArr_New = NewCallID.Trim().Split('#');                
                if (CallIDArr_New[1] == "0")
                {
                    isTrue = true;
                    Log4Net.WriteLog("InvalidEvent - CallID  [ " + NewCallID +
                        " ].", LogType.INFO);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return isTrue;
        }

        /// <summary>
        /// Uses only the first participant's PhoneNumber; a null Participants list throws, is
        /// logged, and gives an empty string.
        /// </summary>
        private string Get_Number(Call call)
        {
            string Number = String.Empty;
            try
            {
                if (call.Participants.Count > 0)
                {
                    Number = call.Participants[0].PhoneNumber;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return Number;
        }

        /// <summary>
        /// Returns a GetCopy snapshot, so callers can read the slot but not change it; slot 1 wins
        /// if both flags were set, and the result is null when neither is selected.
        /// </summary>
        public BLF_Call Get_SelectedCall()
        {
            BLF_Call BLF_Call_Selected = null;

            try
            {
                if(BLF_Call_01.isCall_Selected == true)
                {
                    BLF_Call_Selected = BLF_Call_01.GetCopy(BLF_Call_01);
                }
                else if(BLF_Call_02.isCall_Selected == true)
                {
                    BLF_Call_Selected = BLF_Call_02.GetCopy(BLF_Call_02);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return BLF_Call_Selected;
        }
        /// <summary>
        /// Only a Connected or Held slot can be dragged. Call01 takes priority over Call02; with
        /// both false there is no slot, the state read throws, it is logged, and false is returned.
        /// </summary>
        public bool isCallInfo_Dragable(bool Call01, bool Call02)
        {
            bool isTrue = false;
            try
            {                
                BLF_Call bLF_Call = null;
                if (Call01 == true)
                {
                    bLF_Call = BLF_Call_01;
                }
                else if (Call02 == true)
                {
                    bLF_Call = BLF_Call_02;
                }

                if (bLF_Call.Call_STATE == "Connected" || bLF_Call.Call_STATE == "Held")
                {
                    isTrue = true;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return isTrue;
        }
        
        /// <summary>
        /// Only slot 1 is checked: if it holds a call that is not already held, a hold is requested
        /// before the new dial, so the first call is parked while the second starts. Each request
        /// goes straight to blf_RbwAPI; the new call reaches a slot later through UpdateCall_Event.
        /// </summary>
        public void MakeCall(string Number, string CallType, Contact _contact)
        {
            try
            {
                if (BLF_Call_01.isCallExist == true)
                {
                        if (BLF_Call_01.Call_STATE != "Held" )
                        {
                            bLFTabController.blf_RbwAPI.HoldCall(BLF_Call_01.CallID, null);
                        }
                        bLFTabController.blf_RbwAPI.MakeCall(Number, MakeCall_CallBack);
                }
                else
                {
                    bLFTabController.blf_RbwAPI.MakeCall(Number, MakeCall_CallBack);
                }
                 
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void MakeCall_CallBack(SdkResult<Rainbow.Model.Call> callback)
        {
            try
            {
                if (callback.Result.Success ==true) { }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Acts on the selected slot's ID; with nothing selected, Get_SelectedCall returns null,
        /// the access throws, it is logged, and no request is sent.
        /// </summary>
        public void AnswerCall()
        {
            try
            {
                BLF_Call bLF_Call = Get_SelectedCall();
                bLFTabController.blf_RbwAPI.AnswerCall(bLF_Call.CallID, null);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Releases whichever call is highlighted; with no selection, no request is sent, as in
        /// AnswerCall.
        /// </summary>
        public void ReleaseCall()
        {
            try
            {
                BLF_Call bLF_Call = Get_SelectedCall();
                bLFTabController.blf_RbwAPI.ReleaseCall(bLF_Call.CallID, null);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Toggles on the selected slot's displayed state: any state other than "Held" sends a
        /// hold, "Held" sends a retrieve.
        /// </summary>
        public void Hold_Retrieve_Call()
        {
            try
            {
                BLF_Call bLF_Call = Get_SelectedCall();
                if (bLF_Call.Call_STATE != "Held")
                {
                    bLFTabController.blf_RbwAPI.HoldCall(bLF_Call.CallID, null);
                }
                else
                {
                    bLFTabController.blf_RbwAPI.RetrieveCall(bLF_Call.CallID, null);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Needs one slot "Held" and the other "Connected" or "Calling"; any other pair, including
        /// both held, only logs a failure. The first ID passed to TransferCall is always the active
        /// call's and the second the held one's. Example: slot 1 Connected and slot 2 Held send
        /// (slot 1 ID, slot 2 ID); slot 1 Held and slot 2 Calling send (slot 2 ID, slot 1 ID).
        /// </summary>
        public void Transfer_Call()
        {
            try
            {
                string Call_STATE_Call_01 = BLF_Call_01.Call_STATE;
                string Call_STATE_Call_02 = BLF_Call_02.Call_STATE;

                String CallID_01 = "";
                String CallID_02 = "";

                if ( ( Call_STATE_Call_01 == "Held" && (Call_STATE_Call_02 == "Connected" || Call_STATE_Call_02 == "Calling"))
                    || ( Call_STATE_Call_02 == "Held" && (Call_STATE_Call_01 == "Connected" || Call_STATE_Call_01 == "Calling")) )
                {
                    if (Call_STATE_Call_02 == "Held")
                    {
                        CallID_01 = BLF_Call_01.CallID;
                        CallID_02 = BLF_Call_02.CallID;
                    }
                    else if(Call_STATE_Call_01 == "Held")
                    {
                        CallID_01 = BLF_Call_02.CallID;
                        CallID_02 = BLF_Call_01.CallID;
                    }
                    
                    bLFTabController.blf_RbwAPI.TransferCall(CallID_01, CallID_02, null);
                }
                else
                {
                    Log4Net.WriteLog("Failed To Transfer the Calls. CallStatus1 [ " + Call_STATE_Call_01 +
                        " ] CallStatus2 [ " + Call_STATE_Call_02 +
                        " ] ", LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void SendMessage(string Msg)
        {
            try
            {
                if (Contact_ToSendMsg != null)
                {
                    bLFTabController.blf_RbwAPI.SendMessage(Msg, Contact_ToSendMsg);
                }
                    
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
    }

    /// <summary>
    /// Per-slot record; Call_STATE uses the same strings as Get_CallState, and isCallExist is what
    /// marks a slot as busy.
    /// </summary>
    public class BLF_Call
    {
        public bool isCall_Selected = false;
        public bool isCallExist = false;
        public string CallID = string.Empty;
        public string CallID_Prev = string.Empty;
        public string Number = string.Empty;
        public string Call_STATE = "Idle";
        public Call Call_Current = null;

        public BLF_Call()
        {

        }
        /// <summary>
        /// Returns the record to its constructed values, so the slot reads as free and is not
        /// selected.
        /// </summary>
        public void ClearData()
        {
            try
            {
                isCall_Selected = false;
                isCallExist = false;
                CallID = string.Empty;
                CallID_Prev = string.Empty;
                Number = string.Empty;
                Call_STATE = "Idle";
                Call_Current = null;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Copies field by field into a new record; Call_Current is a reference, so the copy and
        /// the source share the same SDK Call object while their own fields stay independent.
        /// </summary>
        public BLF_Call GetCopy(BLF_Call _BLF_Call_Temp)
        {
            BLF_Call bLF_Call = new BLF_Call();
            try
            {
                bLF_Call.isCall_Selected = _BLF_Call_Temp.isCall_Selected;
                bLF_Call.isCallExist = _BLF_Call_Temp.isCallExist;
                bLF_Call.CallID = _BLF_Call_Temp.CallID;
                bLF_Call.CallID_Prev = _BLF_Call_Temp.CallID_Prev;
                bLF_Call.Number = _BLF_Call_Temp.Number;
                bLF_Call.Call_STATE = _BLF_Call_Temp.Call_STATE;
                bLF_Call.Call_Current = _BLF_Call_Temp.Call_Current;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

            return bLF_Call;
        }
    }
}
