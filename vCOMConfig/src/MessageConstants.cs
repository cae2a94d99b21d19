/*
 * Defines the numeric codes that messages in this program carry: request kinds, telephony event
 * kinds, agent states, device status kinds, recording actions and recording statuses. Every member
 * has an explicit value. BinaryFormatter writes an enum as its underlying number, so it is these
 * numbers, not the names or their order, that travel inside objects such as csRODAction,
 * csRecordingInfo and csTelephonyEventObject. MessageConstants itself holds nothing beyond an
 * empty constructor.
 */
namespace vCOMConfig
{
	/// <summary>
	/// No member uses 25, and UNKOWN stands apart at 99. A new request kind needs an explicit value
	/// not already taken, since two names on one value read as the same request.
	/// </summary>
	public enum RequestType
	{
		NEW_CONNECTION		=	0,
		CLIENT_CONNECTED	=	1,
		CLIENT_DISCONNECTED	=	2, 
		AUTHENTICATION		=	3,
		AUTHENTICATION_SUCCESS	=	4,
		AUTHENTICATION_FAILED	=	5,
		MONITOR_SINGLE			=	6,
		MONITOR_MULTIPLE		=	7,
		UNMONITOR_SINGLE		=	8,
		UNMONITOR_MULTIPLE		=	9,
		TELEPHONY_EVENT			=	10,
		QUERYDEVICE_REQUEST		=	11,
		CSTA_LINKDOWN			=	12,
		CSTA_LINKUP				=	13,
		SHUT_DOWN				=	14,
		CLIENTLIMIT_EXCEEDED		= 15,
		VDIAL_SEVER_HeartBeatTimer_EVENT = 16,
        CURRENT_STATUS              = 17,
        ROD_ACTION                  = 18,
		HRB_MSG			            = 19,
        DIAL_CALL                   = 20,
        ANSWER_CALL                 = 21,
        CLEAR_CALL                  = 22,        
        CONFIGURATION               = 23,
        CONFIGURATION_UPDATE        = 24,
        INVALID_NUMBER              = 26,
        ACCOUNT_PORT                = 27,
        CODE_SUCCESS                = 28,
        CODE_FAIL                   = 29,
		UNKOWN                      = 99
	}

	/// <summary>
	/// UNKNOWN sits at 50, leaving 22 to 49 free. csTelephonyEventObject defaults its event type to
	/// HANGUP (10), not to UNKNOWN.
	/// </summary>
	public enum TelephonyEventType
	{
		MONITORING						=	0,
		RINGING_IN						=	1,
		RINGING_OUT						=	2,
		CONNECTED						=	3,
		ON_HOLD							=	4,
		UN_HOLD							=	5,
		TRANSFER						=	6,
		ALERT_TRANSFER					=	7,
		CONNECT_TRANSFER				=	8,
		CONFERENCE						=	9,
		HANGUP							=	10,
		QUEUE							=	11,
		AGENT_STATUS					=	12,
		PILOT_STATUS					=	13,
		DEVICE_STATUS					=	14,
		DIVERTED						=	15,
		REDIRECTED						=	16,	
		OFF_HOOK						=	17,
		ON_HOOK							=	18,
		FAILED							=	19,
		SYSTEM_STATUS					=	20,	
		HRB								=	21,	
		UNKNOWN							=	50

	}
	public enum AgentState
	{
		AGENTNOTREADY = 0,
		AGENTNULL = 1,
		AGENTREADY = 2,
		AGENTBUSY = 3,
		AGENTWORKINGAFTERCALL = 4

	}
	public enum DEVICE_STATUS_TYPES
	{
		OUT_OF_SERVICE   = 0,
		BACK_IN_SERVICE  = 1,
		SNAPSHOT_DEVICE  = 2,
		QUERY_DEVICE     = 3,
	}
	public class MessageConstants
	{
		
		public MessageConstants()
		{
		}
	}

    /// <summary>
    /// Numbering starts at 1, so default(ROD_ACTIONS), which is 0, has no name; csRODAction starts
    /// from PAUSE instead.
    /// </summary>
    public enum ROD_ACTIONS
    {
        PAUSE   = 1,
        RESUME  = 2,
        UPDATE = 3,
        CALL_CODE = 4,
        // Newer client's action (pause or resume is its PauseCall flag); no member of that meaning,
        // so a value of its own (5).
        vRECORD = 5
    }
    public enum RECORDING_STATUS
    {
        STARTED = 1,
        STOPPED = 2,
        PAUSED  = 3,
        UPDATE = 4,
        // Names of the newer client: RECORDING_STATUS_STARTED = STARTED (1), RECORDING_STATUS_PAUSED
        // = PAUSED (3); RECORDING_STATUS_IDLE (no recording / call ended) has no member of that
        // meaning, so a value of its own (0).
        RECORDING_STATUS_IDLE = 0,
        /// <summary>
        /// These two are aliases equal to STARTED and PAUSED. Comparisons cannot tell them apart,
        /// and ToString on value 1 or 3 may return either name.
        /// </summary>
        RECORDING_STATUS_STARTED = STARTED,
        RECORDING_STATUS_PAUSED = PAUSED
    }
}
