/*
 * Holds one call's identifiers, state, direction, other party and extensions as plain strings. A
 * new or cleared instance has every string empty and CallState HANGUP. Two calls count as the same
 * when their CallID matches. GetClone yields an independent copy by a JSON round trip, and getStr
 * renders every field on one log line.
 */
using System;

using Newtonsoft.Json;

namespace RainbowDockDesktopApp.RandomClasses
{
    [Serializable]
    public class vCallInfo
    {
        public Tab_CRM.CallState CallState;
        public string CallID;
        public string CSTACallID;
        public string PrimaryCallID;
        public string SecondryCallID;
        public string OtherParty;
        public string Direction;
        public string AgentExtension;
        public string PhoneExtension;

        /// <summary>
        /// These defaults must match ClearCall, so that a new instance and a cleared one look
        /// alike.
        /// </summary>
        public vCallInfo()
        {
            try
            {
                CallState = Tab_CRM.CallState.HANGUP;
                CallID = string.Empty;
                CSTACallID = string.Empty;
                OtherParty = string.Empty;
                Direction = string.Empty;
                AgentExtension = string.Empty;
                PhoneExtension = string.Empty;
                PrimaryCallID = string.Empty;
                SecondryCallID = string.Empty;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        /// <summary>
        /// Only CallID is compared, so two new or cleared instances both have an empty CallID and
        /// count as the same call. A null argument ends in the catch and gives false.
        /// </summary>
        public bool isSameCall(vCallInfo vCall)
        {
            bool isSame = false;
            try
            {
                if (vCall.CallID == CallID)
                {
                    isSame = true;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return isSame;
        }
        /// <summary>
        /// Resets every field to the constructor's defaults, so a cleared instance matches a new
        /// one.
        /// </summary>
        public void ClearCall()
        {
            try
            {
                CallState = Tab_CRM.CallState.HANGUP;
                CallID = string.Empty;
                CSTACallID = string.Empty;
                OtherParty = string.Empty;
                Direction = string.Empty;
                AgentExtension = string.Empty;
                PhoneExtension = string.Empty;
                PrimaryCallID = string.Empty;
                SecondryCallID = string.Empty;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Serializing and then deserializing with Newtonsoft.Json builds a new object, so changing
        /// the clone never touches this instance. Returns null if either step fails.
        /// </summary>
        public vCallInfo GetClone()
        {
            try
            {
                string strItem = JsonConvert.SerializeObject(this);
                vCallInfo CallInfo = JsonConvert.DeserializeObject<vCallInfo>(strItem);
                return CallInfo;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return null;
        }
        /// <summary>
        /// Each field is preceded by another "vCallInfo: " prefix, for example "vCallInfo:
        /// vCallInfo: CallState: [ HANGUP ] vCallInfo: CallID: [  ] ...".
        /// </summary>
        public string getStr()
        {
            string msg = "vCallInfo: ";
            try
            {
                msg += "vCallInfo: ";
                msg += "CallState: [ " + CallState.ToString() + " ] ";
                msg += "vCallInfo: ";

                msg += "CallID: [ " + CallID + " ] ";
                msg += "vCallInfo: ";
                msg += "CSTACallID: [ " + CSTACallID + " ] ";
                msg += "vCallInfo: ";
                msg += "OtherParty: [ " + OtherParty + " ] ";
                msg += "vCallInfo: ";
                msg += "Direction: [ " + Direction + " ] ";

                msg += "vCallInfo: ";
                msg += "AgentExtension: [ " + AgentExtension + " ] ";
                msg += "vCallInfo: ";
                msg += "PhoneExtension: [ " + PhoneExtension + " ] ";

                msg += "vCallInfo: ";
                msg += "PrimaryCallID: [ " + PrimaryCallID + " ] ";
                msg += "vCallInfo: ";
                msg += "SecondryCallID: [ " + SecondryCallID + " ] ";
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return msg;
        }
    }
}
