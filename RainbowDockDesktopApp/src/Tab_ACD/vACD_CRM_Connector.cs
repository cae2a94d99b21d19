/*
 * Turns two kinds of agent telephony notifications into one ordered stream of vCallInfo updates
 * (RINGING, CONNECTED, HANGUP) for the CRM tab. Each PassEventToCRM overload filters the events
 * that matter; its ParseEvent_SendToCRM then builds a new vCallInfo measured against CurrentCall,
 * the last update queued. An update that repeats that state and call ID is dropped. Accepted
 * updates go onto the static objQueue and become the new CurrentCall. A worker thread started by
 * StartQueue drains the queue in order and hands each item to the CRM controller's
 * MessageProcessorCRM; StopQueue ends the worker.
 */
using JsonMessages;
using LogApp;
using RainbowDockDesktopApp.RandomClasses;
using RainbowDockDesktopApp.Tab_CRM;
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class vACD_CRM_Connector
    {
        private Boolean isPrevEvent_Source_TeleEvent = false;

        /// <summary>
        /// Last update queued. Both paths compare against it to drop duplicates, and they copy its
        /// call ID, direction and other party for CONNECTED and HANGUP. It starts as a fresh
        /// vCallInfo, so that object's defaults act as the previous call for the first event.
        /// </summary>
        private vCallInfo CurrentCall;

        public vACD_CRM_Connector()
        {
            try
            {
                CurrentCall = new vCallInfo();
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Telephony-event path. An event is passed on only when Agent_State is exactly
        /// "Unavailable" (the comparison is case-sensitive) and the CSTA state is Ringing, Dialing,
        /// Established or Held; anything else is only logged.
        /// </summary>
        public void PassEventToCRM(csTelephonyEvent TeleEvent, String Agent_State)
        {
            try
            {
                var isProcessEvent = false;
                if (Agent_State == "Unavailable")
                {
                    if (TeleEvent.CSTAState == CSTAAgentStates.Ringing || TeleEvent.CSTAState == CSTAAgentStates.Dialing ||
                        TeleEvent.CSTAState == CSTAAgentStates.Established || TeleEvent.CSTAState == CSTAAgentStates.Held)
                    {
                        //TelephonyEvent Contains valid Callstate then send to CRM.
                        //For Ringing and Established events, if the state is Agent LoggedIn_Unavailable. Only process this State.
                        isProcessEvent = true;
                    }
                }
                if (isProcessEvent)
                {
                    //Send this vCAllInfo Object to CRM

                    ParseEvent_SendToCRM(TeleEvent);
                }
                else
                {
                    Log4Net.WriteLog("vACDToCRM: isProcessEvent [ " + isProcessEvent.ToString() + " ]. Ignoring TELEPHONY_EVENT because Agent_State [" + Agent_State +
                        "]. Only process TELEPHONY_EVENT when Agent_State [ LoggedIn_Unavailable ] ", LogType.FILE);
                }
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Ringing and Dialing start a call and take its ID from the event. Established and Held
        /// keep CurrentCall's ID and are accepted only if the event's CSTA, primary or secondary
        /// ID, with blank ones skipped, equals it. Example: CurrentCall is RINGING with CallID
        /// "A1". An Established event with CSTACallID "B2" and PrimaryCallID "A1" matches through
        /// the primary ID and queues CONNECTED for "A1"; one carrying only "B2" is dropped.
        /// </summary>
        private void ParseEvent_SendToCRM(csTelephonyEvent teleEvent)
        {
            try
            {
                var NewCall = new vCallInfo();
                NewCall.CallState = CurrentCall.CallState;

                NewCall.AgentExtension = teleEvent.AgentExtension;
                NewCall.PhoneExtension = teleEvent.PhoneExtension;
                NewCall.CSTACallID = teleEvent.CSTACallID;

                NewCall.PrimaryCallID = teleEvent.PrimaryCallID;
                NewCall.SecondryCallID = teleEvent.SecondryCallID;

                Boolean isValidCall = true;
                if (teleEvent.CSTAState == CSTAAgentStates.Ringing)
                {
                    //Incomming RINGING call. Always send this State.
                    NewCall.CallState = CallState.RINGING;
                    NewCall.CallID = teleEvent.CSTACallID;

                    // "I" and "O" are the direction codes put on the queued update: Ringing is
                    // treated as incoming and Dialing as outgoing.
                    NewCall.Direction = "I";
                    NewCall.OtherParty = teleEvent.CallerNumber;
                }
                else if (teleEvent.CSTAState == CSTAAgentStates.Dialing)
                {
                    //Outgoing RINGING call. CallID will be changed when the call gets Established.
                    NewCall.CallState = CallState.RINGING;
                    NewCall.CallID = teleEvent.CSTACallID;

                    NewCall.Direction = "O";
                    NewCall.OtherParty = teleEvent.CallerNumber;
                }
                else if (teleEvent.CSTAState == CSTAAgentStates.Established)
                {
                    //Connected State
                    NewCall.CallState = CallState.CONNECTED;
                    NewCall.CallID = CurrentCall.CallID;
                    NewCall.Direction = CurrentCall.Direction;
                    // The other party comes fresh from the event here, unlike HANGUP, which reuses
                    // the stored one.
                    NewCall.OtherParty = teleEvent.CallerNumber;

                    var isCallIDmatched = false;
                    if (!String.IsNullOrWhiteSpace(teleEvent.CSTACallID))
                    { if (NewCall.CallID == teleEvent.CSTACallID) { isCallIDmatched = true; } }

                    if (!String.IsNullOrWhiteSpace(teleEvent.PrimaryCallID))
                    { if (NewCall.CallID == teleEvent.PrimaryCallID) { isCallIDmatched = true; } }

                    if (!String.IsNullOrWhiteSpace(teleEvent.SecondryCallID))
                    { if (NewCall.CallID == teleEvent.SecondryCallID) { isCallIDmatched = true; } }

                    //CRM cannot process CSTAEstablish without any prev Ringing call.Thast  the reason we ignore these events
                    if (!isCallIDmatched) { isValidCall = false; Log4Net.WriteLog("vACDToCRM: TelephonyEvent CONNECTED ignored. Because  callid couldnot mached to current ringing callid", LogType.FILE); }
                }
                else if (teleEvent.CSTAState == CSTAAgentStates.Held)
                {
                    //CallReleased State
                    NewCall.CallState = CallState.HANGUP;
                    NewCall.CallID = CurrentCall.CallID;
                    NewCall.Direction = CurrentCall.Direction;
                    NewCall.OtherParty = CurrentCall.OtherParty;

                    var isCallIDmatched = false;
                    if (!String.IsNullOrWhiteSpace(teleEvent.CSTACallID))
                    { if (NewCall.CallID == teleEvent.CSTACallID) { isCallIDmatched = true; } }

                    if (!String.IsNullOrWhiteSpace(teleEvent.PrimaryCallID))
                    { if (NewCall.CallID == teleEvent.PrimaryCallID) { isCallIDmatched = true; } }

                    if (!String.IsNullOrWhiteSpace(teleEvent.SecondryCallID))
                    { if (NewCall.CallID == teleEvent.SecondryCallID) { isCallIDmatched = true; } }

                    if (!isCallIDmatched) { isValidCall = false; Log4Net.WriteLog("vACDToCRM: TelephonyEvent Call_CLEAR ignored. Because  callid couldnot mached to current ringing callid", LogType.FILE); }
                }

                // An update counts as new only if its state or call ID differs from CurrentCall,
                // so a second Ringing for the same call ID is dropped.
                var isChangedEvent = false;
                if (this.CurrentCall.CallState != NewCall.CallState || this.CurrentCall.CallID != NewCall.CallID)
                {
                    isChangedEvent = true;
                }
                else { Log4Net.WriteLog("vACDToCRM: TelephonyEvent Call_CLEAR ignored. Duplicate Event", LogType.FILE); }

                if (isValidCall && isChangedEvent)
                {
                    Log4Net.WriteLog("vACDToCRM: Processing Event Through Msg [ JsonRequests.TELEPHONY_EVENT ] ", LogType.FILE);
                    Log4Net.WriteLog("vACDToCRM: Processing Event vCallInfo [ " + NewCall.getStr() + " ] ", LogType.FILE);

                    lock (objQueue)
                    {
                        objQueue.Add(NewCall);
                    }
                    // CurrentCall moves on only when something was queued, so ignored events never
                    // change what later events are matched against.
                    this.CurrentCall = NewCall;
                }
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Agent-status path, with an optional group-call notification. LoggedIn and LoggedOut are
        /// always ignored. Non-ACD call states pass on their own. ACD states pass only when
        /// GroupCallNotify is present, because their call ID and caller number are taken from it.
        /// </summary>
        public void PassEventToCRM(AgentStatus info, csGroupCallNotify GroupCallNotify)
        {
            try
            {
                var isProcessEvent = false;
                if (info.AgentState != AgentStatuses.LoggedOut && info.AgentState != AgentStatuses.LoggedIn)
                {
                    if (info.AgentState == AgentStatuses.NonAcd_Ringing || info.AgentState == AgentStatuses.NonAcd_Dialing ||
                        info.AgentState == AgentStatuses.NonAcd_Busy || info.AgentState == AgentStatuses.NonAcd_Held ||
                        info.AgentState == AgentStatuses.NonAcd_ToDo || info.AgentState == AgentStatuses.NonAcd_CallCompletion ||
                        info.AgentState == AgentStatuses.NonAcd_CallEnded)
                    {
                        //Ignore the Events when Agent state are Login or Logout
                        //Only considers the below NonAcdStates to send events to CRM
                        isProcessEvent = true;
                    }
                    if (GroupCallNotify != null)
                    {
                        if (info.AgentState == AgentStatuses.AcdIdle || info.AgentState == AgentStatuses.Acd_TriRedialRing || info.AgentState == AgentStatuses.Acd_TriTransferredRing ||
                            info.AgentState == AgentStatuses.Acd_TriOnExtOptionSelection || info.AgentState == AgentStatuses.Acd_TriOnExtDialing ||
                            info.AgentState == AgentStatuses.AcdTalking || info.AgentState == AgentStatuses.Acd_TriCallTransfered ||
                            info.AgentState == AgentStatuses.Acd_TriRetrieved || info.AgentState == AgentStatuses.Acd_TriInactive || info.AgentState == AgentStatuses.Acd_TriToDo)
                        {
                            isProcessEvent = true;
                        }
                    }
                    // A Non-ACD Busy or Held event is dropped when it has no notification, no
                    // other-party number and the last queued state was not RINGING. This stops a
                    // CONNECTED being queued with nothing to tie it to an earlier ringing call.
                    if (GroupCallNotify == null && CurrentCall.CallState != CallState.RINGING && String.IsNullOrWhiteSpace(info.OtherParty))
                    {
                        if (info.AgentState == AgentStatuses.NonAcd_Busy || info.AgentState == AgentStatuses.NonAcd_Held)
                        {
                            isProcessEvent = false;
                            Log4Net.WriteLog("vACDToCRM: Event Ignored because [ OtherParty: number is empty ] and [ Non_Acd_Busy ] without any previous ringing state. ", LogType.FILE);

                        }
                    }
                }
                if (isProcessEvent)
                {
                    ParseEvent_SendToCRM(info, GroupCallNotify);
                }
                else { Log4Net.WriteLog("vACDToCRM: isProcessEvent [ " + isProcessEvent.ToString() + " ]. Ignoring from AGENT_STATE Event.", LogType.FILE); }
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        private void ParseEvent_SendToCRM(AgentStatus info, csGroupCallNotify GroupCallNotify)
        {
            try
            {
                var NewCall = new vCallInfo();
                NewCall.CallState = CurrentCall.CallState;

                NewCall.AgentExtension = info.AgentExtension;
                NewCall.PhoneExtension = info.PhoneExtension;
                if (info.AgentState == AgentStatuses.NonAcd_Ringing || info.AgentState == AgentStatuses.NonAcd_Dialing)
                {
                    NewCall.CallState = CallState.RINGING;
                    NewCall.CallID = info.CSTACallID;
                    NewCall.CSTACallID = info.CSTACallID;
                    NewCall.Direction = info.Direction;
                    NewCall.OtherParty = info.OtherParty;
                }
                else if (info.AgentState == AgentStatuses.AcdIdle || info.AgentState == AgentStatuses.Acd_TriRedialRing ||
                   info.AgentState == AgentStatuses.Acd_TriTransferredRing || info.AgentState == AgentStatuses.Acd_TriOnExtOptionSelection ||
                   info.AgentState == AgentStatuses.Acd_TriOnExtDialing)
                {
                    NewCall.CallState = CallState.RINGING;
                    if (GroupCallNotify != null)
                    {
                        // CallID here comes from the notification's own CallID, converted to text,
                        // rather than from its CSTA ID, which is kept separately in CSTACallID.
                        NewCall.CallID = GroupCallNotify.CallID.ToString();
                        NewCall.CSTACallID = GroupCallNotify.CSTACallID;
                        NewCall.Direction = info.Direction;
                        NewCall.OtherParty = GroupCallNotify.CallerNumber;
                    }
                }
                else if (info.AgentState == AgentStatuses.NonAcd_Busy || info.AgentState == AgentStatuses.NonAcd_Held)
                {
                    NewCall.CallState = CallState.CONNECTED;
                    NewCall.CallID = info.CSTACallID;
                    NewCall.CSTACallID = info.CSTACallID;
                    NewCall.Direction = info.Direction;
                    NewCall.OtherParty = info.OtherParty;
                }
                else if (info.AgentState == AgentStatuses.AcdTalking ||  info.AgentState == AgentStatuses.Acd_TriCallTransfered ||                      
                        info.AgentState == AgentStatuses.Acd_TriRetrieved || info.AgentState == AgentStatuses.Acd_TriInactive ||
                        info.AgentState == AgentStatuses.Acd_TriToDo)
                {
                    //we only send if if found any valid GroupCallNotification object with call object

                    NewCall.CallState = CallState.CONNECTED;
                    if (GroupCallNotify != null)
                    {
                        NewCall.CallID = GroupCallNotify.CallID.ToString();
                        NewCall.CSTACallID = GroupCallNotify.CSTACallID;
                        NewCall.Direction = info.Direction;
                        NewCall.OtherParty = GroupCallNotify.CallerNumber;
                    }
                }
                else if (info.AgentState == AgentStatuses.NonAcd_CallCompletion ||
                    info.AgentState == AgentStatuses.NonAcd_CallEnded || info.AgentState == AgentStatuses.NonAcd_ToDo)
                {
                    //Waiting Tyoe State will be send as Hangup
                    NewCall.CallState = CallState.HANGUP;
                    // HANGUP copies every call detail from CurrentCall, so it always refers to the
                    // last queued call.
                    NewCall.CallID = CurrentCall.CallID;
                    NewCall.CSTACallID = CurrentCall.CSTACallID;
                    NewCall.Direction = CurrentCall.Direction;
                    NewCall.OtherParty = CurrentCall.OtherParty;
                }

                var isChangedEvent = false;
                // Changed means a different state or call ID. RINGING and CONNECTED then always
                // queue; HANGUP queues only when the previous update was RINGING or CONNECTED.
                // Example: RINGING for "7", then CONNECTED for "7" both queue; a repeat CONNECTED
                // for "7" is dropped, and a HANGUP right after a HANGUP is dropped.
                if (this.CurrentCall.CallState != NewCall.CallState || this.CurrentCall.CallID != NewCall.CallID)
                {
                    if (NewCall.CallState == CallState.RINGING || NewCall.CallState == CallState.CONNECTED)
                    {
                        //Both states diff from previsous states so we send to CRM
                        isChangedEvent = true;
                    }
                    else if (NewCall.CallState == CallState.HANGUP)
                    {
                        //When we receive any HangUp Response from Agent_State We are processing foolowing 2 cases
                        //1] If Prev State is Connected and the New State is HangUp. Then we send Hangup
                        //2] If Prev State is Ringing and the New State is HangUp. Then we send Hangup
                        //We Ignores below cases
                        //3] If Prev State is HangUp and the New State is Hangup. Then we ignore the event.
                        if (CurrentCall.CallState == CallState.RINGING || CurrentCall.CallState == CallState.CONNECTED)
                        {
                            isChangedEvent = true;
                        }
                    }
                }

                if (isChangedEvent)
                {
                    Log4Net.WriteLog("vACDToCRM: Processing Event Through Msg [ AgentStatus ] or [ csGroupCallNotify ] ", LogType.FILE);
                    Log4Net.WriteLog("vACDToCRM: Processing Event vCallInfo [ " + NewCall.getStr() + " ] ", LogType.FILE);

                    lock (objQueue)
                    {
                        objQueue.Add(NewCall);
                        this.CurrentCall = NewCall;
                    }
                }
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Shared by all instances. Producers add under its lock and the worker removes from the
        /// front, so updates reach the CRM in the order they were accepted.
        /// </summary>
        public static ArrayList objQueue = new ArrayList();
        public static Boolean isQueueRunning = false;
        /// <summary>
        /// Generation number for the worker. Each StartQueue stores a new tick value, and a worker
        /// whose own copy no longer matches leaves its loop. Starting again therefore retires the
        /// previous worker, and StopQueue's 0 retires every worker.
        /// </summary>
        private static long ThreadID = 0;
        public void StartQueue()
        {
            try
            {
                ThreadID = DateTime.Now.Ticks;
                isQueueRunning = true;
                Thread vACDMainReceiverHandlerThread = new Thread(new ParameterizedThreadStart(DequeueHandler));
                vACDMainReceiverHandlerThread.Start(ThreadID);
            }
            catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
        }
        /// <summary>
        /// Polls every 100 ms while the queue is empty, then takes the oldest item and calls
        /// MessageProcessorCRM on this worker thread, not the UI thread. An exception from one item
        /// is logged, and the loop goes on to the next.
        /// </summary>
        public void DequeueHandler(object obj)
        {
            try
            {
                long TempThreadID = (long)obj;

                while (isQueueRunning && TempThreadID == ThreadID)
                {
                    try
                    {
                        while (objQueue.Count == 0 && isQueueRunning && TempThreadID == ThreadID) { Thread.Sleep(100); }

                        vCallInfo item = null;
                        lock (objQueue)
                        {
                            if (objQueue.Count > 0 && isQueueRunning && TempThreadID == ThreadID)
                            {
                                item = (vCallInfo)objQueue[0];
                                objQueue.RemoveAt(0);
                            }
                        }
                        if (item != null)
                        {
                            FormMain.controller.CRMTab_Controller.MessageProcessorCRM(item);
                        }
                    }
                    catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
                }
            }
            catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
        }
        /// <summary>
        /// Items still queued stay in the static list and are processed once StartQueue runs again.
        /// </summary>
        public void StopQueue()
        {
            try
            {
                isQueueRunning = false;
                ThreadID = 0;
            }
            catch (Exception exp) { exp.ToString(); }
        }
    }
}
