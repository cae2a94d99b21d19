/*
 * Serializable description of one telephony event. It holds the extension and PBX concerned, the
 * event type, the calling and called parties, call ids for the primary, secondary and conference
 * legs, the devices involved, error details, and device and agent status. Each property is a plain
 * get/set over a private field with no checks, and the parameterless constructor leaves every
 * value at its initializer. ToEventString flattens the object into one pipe-separated line for
 * logging.
 */
using System;

namespace vCOMConfig
{
    [Serializable]
    public class csTelephonyEventObject
    {
        /// <summary>
        /// String fields start as string.Empty, so ToEventString omits any that no setter has
        /// filled.
        /// </summary>
        private string extention = string.Empty;
        private string pbx_ip = string.Empty;
        /// <summary>
        /// HANGUP is the default, so an object whose type is never set reads as a hang-up, not as
        /// UNKNOWN.
        /// </summary>
        private TelephonyEventType eventtype = TelephonyEventType.HANGUP;
        private string caller = string.Empty;
        private string called = string.Empty;
        private string call_id = string.Empty;
        private string primary_call_id = string.Empty;
        private string secondary_call_id = string.Empty;
        private string conference_call_id = string.Empty;
        private string original_device = string.Empty;
        private string added_device = string.Empty;
        private string redirection_device = string.Empty;
        private string error_code = string.Empty;
        private string error_msg = string.Empty;
        private string current_calls = string.Empty;
        private string physical_device = string.Empty;
        private string group_number = string.Empty;
        /// <summary>
        /// Unset device and agent statuses show as SNAPSHOT_DEVICE and AGENTNULL, and ToEventString
        /// prints them even then.
        /// </summary>
        private DEVICE_STATUS_TYPES devtStatusAttr = DEVICE_STATUS_TYPES.SNAPSHOT_DEVICE;
        private AgentState agentStatusAttr = AgentState.AGENTNULL;
        /// <summary>
        /// Held as text, not a bool; ToEventString prints it only when non-blank.
        /// </summary>
        private string isgroup_open = string.Empty;
        // To Determine update is for Local PBX
        public bool IsLocalPBX = false;  
        /// <summary>
        /// Taken in local time when the object is constructed, not when the event happened, unless
        /// a caller overwrites it. It is serialized with the object, so a receiver sees the
        /// sender's clock.
        /// </summary>
        public DateTime timeEventTime = DateTime.Now;

        public csTelephonyEventObject()
        {

        }
        /// <summary>
        /// The setter accepts null. ToEventString calls ToString on Extention and pbx_ip without a
        /// null check, so a null in either makes the returned string stop after its EventTime part.
        /// </summary>
        public string Extention
        {
            get
            {
                return extention;
            }
            set
            {
                extention = value;
            }
        }
        public string PBX_IP
        {
            get
            {
                return pbx_ip;
            }
            set
            {
                pbx_ip = value;
            }
        }
        public TelephonyEventType Eventtype
        {
            get
            {
                return eventtype;
            }
            set
            {
                eventtype = value;
            }
        }
        public string Caller
        {
            get
            {
                return caller;
            }
            set
            {
                caller = value;
            }
        }       
        public string Called
        {
            get
            {
                return called;
            }
            set
            {
                called = value;
            }
        }       
        public string Call_ID
        {
            get
            {
                return call_id;
            }
            set
            {
                call_id = value;
            }
        }
        public string Primary_Call_ID
        {
            get
            {
                return primary_call_id;
            }
            set
            {
                primary_call_id = value;
            }
        }
        public string Secondary_Call_ID
        {
            get
            {
                return secondary_call_id;
            }
            set
            {
                secondary_call_id = value;
            }
        }
        public string Conference_Call_ID
        {
            get
            {
                return conference_call_id;
            }
            set
            {
                conference_call_id = value;
            }
        }       
        public string Original_Device
        {
            get
            {
                return original_device;
            }
            set
            {
                original_device = value;
            }
        }
        /// <summary>
        /// Exposes added_device under a different name; ToEventString reads it through this
        /// property and labels it Added_Party.
        /// </summary>
        public string Added_Party
        {
            get
            {
                return added_device;
            }
            set
            {
                added_device = value;
            }
        }
        public string Redirection_Device
        {
            get
            {
                return redirection_device;
            }
            set
            {
                redirection_device = value;
            }
        }
        public string Error_Code
        {
            get
            {
                return error_code;
            }
            set
            {
                error_code = value;
            }
        }
        public string Error_MSG
        {
            get
            {
                return error_msg;
            }
            set
            {
                error_msg = value;
            }
        }
        public string Current_Calls
        {
            get
            {
                return current_calls;
            }
            set
            {
                current_calls = value;
            }
        }
        public string Physical_Device
        {
            get
            {
                return physical_device;
            }
            set
            {
                physical_device = value;
            }
        }
        public string Group_Number
        {
            get
            {
                return group_number;
            }
            set
            {
                group_number = value;
            }
        }
        /// <summary>
        /// Stores the enum as given, so an integer cast to AgentState with no named member is kept,
        /// and ToEventString prints it as its number.
        /// </summary>
        public AgentState AgentStatus
        {
            get
            {
                return agentStatusAttr;
            }
            set
            {
                agentStatusAttr = value;
            }
        }
        public DEVICE_STATUS_TYPES DeviceStatus
        {
            get
            {
                return devtStatusAttr;
            }
            set
            {
                devtStatusAttr = value;
            }
        }
        public string IsGroup_Open
        {
            get
            {
                return isgroup_open;
            }
            set
            {
                isgroup_open = value;
            }
        }       
        /// <summary>
        /// Builds a line such as "EventTime:&lt;time&gt; |Extention: 2001 |Pbx_IP:&lt;ip&gt;
        /// |Event_Type: RINGING_IN |Caller: 2002 |Dev_StatusAttr: SNAPSHOT_DEVICE
        /// |Agent_StatusAttr: AGENTNULL". IsLocalPBX is not written. Any exception is logged, and
        /// the part built so far is returned.
        /// </summary>
        public string ToEventString()
        {
            string result = "";
            try
            {
                // DateTime.ToString uses the current culture, so the time format varies with the
                // machine's regional settings.
                result = "EventTime:" + timeEventTime.ToString();
                result += " |Extention: " + Extention.ToString();
                result += " |Pbx_IP:" + pbx_ip.ToString();
                result += " |Event_Type: " + eventtype.ToString();
                // Each optional field is skipped when null, empty or whitespace, so two events can
                // differ in which labels appear.
                if (caller != null && caller.Trim() != string.Empty)
                {
                    result += " |Caller: " + caller.ToString();
                }
                if (called != null && called.Trim() != string.Empty)
                {
                    result += " |Called: " + called.ToString();
                }
                if (call_id != null && call_id.Trim() != string.Empty)
                {
                    result += " |Call_ID: " + call_id.ToString();
                }
                if (primary_call_id != null && primary_call_id.Trim() != string.Empty)
                {
                    result += " |Primary_Call_ID: " + primary_call_id.ToString();
                }
                if (secondary_call_id != null && secondary_call_id.Trim() != string.Empty)
                {
                    result += " |Secondary_Call_ID: " + secondary_call_id.ToString();
                }
                if (conference_call_id != null && conference_call_id.Trim() != string.Empty)
                {
                    result += " |Conference_Call_ID: " + conference_call_id.ToString();
                }
                if (original_device != null && original_device.Trim() != string.Empty)
                {
                    result += " |Original_Device: " + original_device.ToString();
                }
                if (Added_Party != null && Added_Party.Trim() != string.Empty)
                {
                    result += " |Added_Party: " + Added_Party.ToString();
                }
                if (redirection_device != null && redirection_device.Trim() != string.Empty)
                {
                    result += " |Redirection_Device: " + redirection_device.ToString();
                }
                if (error_code != null && error_code.Trim() != string.Empty)
                {
                    result += " |Error_Code: " + error_code.ToString();
                }
                if (error_msg != null && error_msg.Trim() != string.Empty)
                {
                    result += " |Error_Msg: " + error_msg.ToString();
                }
                if (current_calls != null && current_calls.Trim() != string.Empty)
                {
                    result += " |Current_Calls: " + current_calls.ToString();
                }
                if (physical_device != null && physical_device.Trim() != string.Empty)
                {
                    result += " |Physical_Device: " + physical_device.ToString();
                }
                if (group_number != null && group_number.Trim() != string.Empty)
                {
                    result += " |Group_Number: " + group_number.ToString();
                }
                // The two enum fields are appended unconditionally, even while they still hold
                // their defaults.
                result += " |Dev_StatusAttr: " + devtStatusAttr.ToString();
                result += " |Agent_StatusAttr: " + agentStatusAttr.ToString();
                if (isgroup_open != null && isgroup_open.Trim() != string.Empty)
                {
                    result += " |Isgroup_Open: " + isgroup_open.ToString();
                }
               
            }
            catch (Exception ex)
            {
               LogApp.Log4Net.WriteException(ex);
            }
            return result;
        }
    }
}
