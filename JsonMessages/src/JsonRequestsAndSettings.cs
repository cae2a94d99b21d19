/*
 * Defines the shared vocabulary between the call distribution server and its clients. Numbered
 * enums cover request codes, database update kinds, and agent, routing, queue and call states.
 * Plain data classes cover login, settings, outcomes, alerts and telephony events. csJsonObject
 * pairs a type string with any payload object and stamps it with a creation time. Alerts take
 * their text and event code from the Description attributes on ACDEventTypes through
 * GetEnumDescription. SettingsACD, csPrimaryOutcomeData and csJsonObject empty their contents in
 * Dispose, after which those collections or fields are null.
 */
#region [ Using ] 

using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

#endregion

namespace JsonMessages
{
    /// <summary>
    /// Request codes numbered implicitly from zero, so LOGIN is 0 and vRECORD_ROD_ACTION is 40.
    /// Inserting a member shifts the value of every later member up to the next explicit
    /// assignment.
    /// </summary>
    public enum JsonRequests 
    {
      LOGIN,
      LOGOUT,
      LOGIN_RESPONSE,
      LOGIN_RESPONSE_AGENT,
      REQUEST_SETTINGS,
      LOGOUT_SUCCESS,
      AGENT_STATE,
      SET_AUTOANSWER,
      SET_AVAILABILITY,
      SET_RAISEHAND,
      INVALID_PARAM,
      INVALID_AGENT,
      AGENT_ROUTING_STATUS,
      GROUP_CALL_RINGING,
      GROUP_CALL_CONNECTED,
      SET_LOGIN,
      FORCED_LOGOUT,
      GROUP_CALL_DISCONNECTED,
      END_WRAPUPTIME,
      SET_WRAPUPTIME,
      AGENTSTATUS_LIST,
      ABSENCE_LIST,
      QUEUE_CHANGE,
      AGENT_CHANGE,
      INVALID_OPERATION,
      SET_OUTCOME,
      SET_OUTCOME_RESPONSE,
      SET_AGENT_QUEUE_AVAILABILITY,
      QUEUESTATUS_LIST,
      SET_AGENT_QUEUES_AVAILABILITY,
      CC_ANSWER_CALL,
      CC_HOLD_CALL,
      CC_UNHOLD_CALL,
      CC_HANGUP_CALL,
      CC_TRANSFER_CALL,
      CC_CONFERENCE_CALL,
      CC_DIAL_CALL,
      GROUP_CALL_RINGING_CALLBACK,
      GROUP_CALL_CONNECTED_CALLBACK,
      vRECORD_STATUS,
      vRECORD_ROD_ACTION,
      /// <summary>
      /// Explicit jump leaves 41 to 49 unassigned, and the members after this count on from 50, so
      /// LICENSE_LIMIT_REACHED is 51 and VBOARD_STATS_CHANGED is 53.
      /// </summary>
      UNABLE_TO_SET_STATUS = 50,
      LICENSE_LIMIT_REACHED,
      LOGIN_PHONE,
      VBOARD_STATS_CHANGED,
      /// <summary>
      /// Set to 55, so 54 has no name here; the following members run from 56 up to
      /// ADD_SCHEDULE_CALLBACK at 69.
      /// </summary>
      LOGIN_CONSOLE = 55,
      CALLS_LOGGING_EXTENSIONS_LIST,
      CALL_NOTES_LIST,
      ACCEPT_CALL,
      GROUP_CALL_RINGING_SCHEDULE,
      GROUP_CALL_RINGING_OUTBOUND,
      GROUP_CALL_RINGING_ABANDONED,
      GROUP_CALL_CONNECTED_SCHEDULE,
      GROUP_CALL_CONNECTED_OUTBOUND,
      GROUP_CALL_CONNECTED_ABANDONED,
      ADD_CALL_NOTE,
      CALLBACK_LIST,
      UPDATE_CALLBACK,
      ACTIVESLOTS_LIST,
      ADD_SCHEDULE_CALLBACK,
      /// <summary>
      /// Set to 71, which leaves 70 unassigned; the rest count on from here, ending with
      /// STOP_MINI_LIST at 80.
      /// </summary>
      CALLSLOGGING_EXTENSION_STATE = 71,
      GET_SERVER_VERSION,
      SERVER_VERSION_INFO,
      vMONITOR_ALERT,
      TRANSFER_TO_NUMBER,
      vMONITOR_ACCOUNTS_LIST,
      TELEPHONY_EVENT,
      AGENTS_MINI_LIST,
      START_MINI_LIST,
      STOP_MINI_LIST,
      // Request names of the newer client (the name is the wire Type, so each has its own value, 81 to 88):
      LOGIN_REQUEST,            // 81 (older name LOGIN)
      LOGOUT_REQUEST,           // 82 (LOGOUT)
      RAISEHAND_REQUEST,        // 83 (SET_RAISEHAND)
      AUTOANSWER_REQUEST,       // 84 (SET_AUTOANSWER)
      ENDWRAPUPTIME_REQUEST,    // 85 (END_WRAPUPTIME)
      SET_OUTCOME_REQUEST,      // 86 (SET_OUTCOME)
      ALL_AGENTS_START_LISTEN,  // 87 (START_MINI_LIST)
      ALL_AGENTS_STOP_LISTEN,   // 88 (STOP_MINI_LIST)

      HRT_BEAT = 100
    } 

    /// <summary>
    /// Implicit values run from ADD_QUEUE at 0 to DELETE_SMART_ROUTING at 22, so the order of
    /// members fixes their numbers.
    /// </summary>
    public enum DBUpdateRequests
    {
      ADD_QUEUE,
      UPDATE_QUEUE,
      DELETE_QUEUE,
      ADD_IVR_QUEUE,
      UPDATE_IVR_QUEUE,
      DELETE_IVR_QUEUE,
      ADD_AGENT,
      UPDATE_AGENT,
      DELETE_AGENT,
      ADD_CCD_AGENT,
      UPDATE_CCD_AGENT,
      DELETE_CCD_AGENT,
      GENERAL_SETTING_UPDATE,
      ABSENCE_LIST,
      ACK,
      NACK,
      EMERGENCY_CLOSURE,
      QUEUE_INSERVICE,
      QUEUE_OUTOFSERVICE,
      OTHER_UPDATE,
      AUTO_DIALER_UPDATE,
      
      ADD_SMART_ROUTING,
      DELETE_SMART_ROUTING
    }

    public enum FailedReasons
    {
      /// <summary>
      /// NA and GeneralFailed share the value 0, so either name parses to the same value and the
      /// two compare equal.
      /// </summary>
      NA = 0,
      GeneralFailed = 0,
      NoAgentFree = 1,
      NoGroupFound = 2,
      NoAgentAssigned = 3,
      PilotBlocked = 4      
    }

    public enum RoutingMethods
    {
      No_Set = 0,
      Sequential,
      Circular,
      LongestWaiting,
      SkillBased,
      CCD,
      // Names of the newer client, aliases of the same meaning: LONGEST_IDLE = LongestWaiting (3),
      // ORDERED_LIST = Sequential (1).
      LONGEST_IDLE = LongestWaiting,
      ORDERED_LIST = Sequential
    }

    public enum AgentTypes
    {
        vACD,
        CCD,
        CONSOLE,
        // Newer client's reset value; no member of that meaning, so a value of its own (3).
        NonSACD
    }

    /// <summary>
    /// Values start at 1 with a gap before IVR at 10, so default(QueueTypes), which is 0, has no
    /// named member.
    /// </summary>
    public enum QueueTypes
    {
      INBOUND = 1,
      OUTBOUND = 2,
      CONSOLE = 3,
      PARK = 4,
      IVR = 10,
      // Names of the newer client: BASIC_UCD = INBOUND (1), a plain inbound queue; ROUTING_POINT
      // has no member of that meaning, so a value of its own (5).
      BASIC_UCD = INBOUND,
      ROUTING_POINT = 5
    }

    /// <summary>
    /// Starts at 1, so OutBound is 2, ScheduleCallback 3 and OutBound_COMPAIN 4; a zero value has
    /// no name.
    /// </summary>
    public enum CallTypes
    {
        Inbound = 1,
        OutBound,
        ScheduleCallback,
        OutBound_COMPAIN
    }

    public enum CallCategories
	{
        IVR = 0,
        QUEUE,
        OTHER,
        CALL_BACK,
        OUTBOUND,
        ABANDONED,
        SCHEDULE_CALL_BACK,
        BACK_TO_QUEUE,
        CAMPAIGN
	}

    /// <summary>
    /// Every member has an explicit value, so members can be added without renumbering; 29 to 48
    /// and 55 to 99 are unassigned (29 to 33 are now the newer client's LoggedOut ... NonAcd_CallEnded).
    /// </summary>
    public enum AgentStatuses
    {
      Offline = 0,
      Available = 1,
      Clerical_Work = 2,
      Temp_Absent = 3,
      Not_Answered = 4,
      Ringing_IN_ACD = 5,
      ACD_Busy = 6,
      Idle = 7,
      Non_Acd_Busy = 8,
      Being_Routed = 9,
      Faulty = 10,
      Ringing_OUT = 11,
      Not_Available = 12,
      Busy_OutboundCall = 13,
      Non_Acd_Ringing = 14,
      Acd_OnHold = 15,
      Non_Acd_OnHold = 16,
      Ringing_IN_ACD_Callback = 17,
      ACD_Busy_Callback = 18,
      Acd_OnHold_Callback = 19,
      ACD_Login = 20,
      Ringing_OUT_OutBound = 21,
      Ringing_OUT_Abandoned = 22,
      Ringing_OUT_ScheduleCallback = 23,
      ACD_Busy_OutBound = 24,
      ACD_Busy_Abandoned = 25,
      ACD_Busy_ScheduleCallback = 26,
      ACD_OUTBOUND_ONHOLD = 27,

      OFF_Hook = 28,

      None = 49,
      Custom_Transfer_ACD=50,
      Custom_Transfer_Other=51,
      Custom_Call_Hold=52,
      Custom_Call_UnHold=53,
      Custom_Call_ReleaseByAgent=54,

      // Names of the newer client (display names, vACDConstants.GetAgentState, and CRM names,
      // vACD_CRM_Connector). The value travels as a number, so each is an alias of the member of
      // the same meaning; the display and the CRM name of one idea share one value:
      //   Ringing, AcdIdle, Acd_TriRedialRing, Acd_TriTransferredRing, Acd_TriOnExtOptionSelection,
      //     Acd_TriOnExtDialing                                   = Ringing_IN_ACD (5)
      //   Interacting, AcdTalking, Acd_TriCallTransfered, Acd_TriRetrieved, Acd_TriInactive,
      //     Acd_TriToDo                                           = ACD_Busy (6)
      //   AcwAfterCallInbound = Clerical_Work (2); UnAvailable = Not_Available (12); LoggedIn = ACD_Login (20)
      //   RingingPrivate, NonAcd_Ringing = Non_Acd_Ringing (14); TalkingOutbound, NonAcd_Dialing = Ringing_OUT (11)
      //   Talking, NonAcd_Busy = Non_Acd_Busy (8); TalkingOutboundMe = Busy_OutboundCall (13)
      //   OnHeld = Acd_OnHold (15); OnHeldPrivate, NonAcd_Held = Non_Acd_OnHold (16); OnHeldOutbound = ACD_OUTBOUND_ONHOLD (27)
      //   RingingCallBack = 17, InteractingCallback = 18, OnHeldCallback = 19 (the *_Callback members)
      //   RingingContact = Ringing_OUT_OutBound (21), InteractingContact = ACD_Busy_OutBound (24)
      //   RingingAbandoned = Ringing_OUT_Abandoned (22), InteractingAbandoned = ACD_Busy_Abandoned (25)
      //   RingingScheduled = Ringing_OUT_ScheduleCallback (23), InteractingScheduled = ACD_Busy_ScheduleCallback (26)
      //   OffHook = OFF_Hook (28)
      // No member of the same meaning, so values of their own (29 to 33): LoggedOut (must differ
      // from 0, which reads "Logged out"), AcwOutCallInbound, NonAcd_ToDo, NonAcd_CallCompletion,
      // NonAcd_CallEnded.
      Ringing = Ringing_IN_ACD,
      AcdIdle = Ringing_IN_ACD,
      Acd_TriRedialRing = Ringing_IN_ACD,
      Acd_TriTransferredRing = Ringing_IN_ACD,
      Acd_TriOnExtOptionSelection = Ringing_IN_ACD,
      Acd_TriOnExtDialing = Ringing_IN_ACD,
      Interacting = ACD_Busy,
      AcdTalking = ACD_Busy,
      Acd_TriCallTransfered = ACD_Busy,
      Acd_TriRetrieved = ACD_Busy,
      Acd_TriInactive = ACD_Busy,
      Acd_TriToDo = ACD_Busy,
      AcwAfterCallInbound = Clerical_Work,
      UnAvailable = Not_Available,
      LoggedIn = ACD_Login,
      RingingPrivate = Non_Acd_Ringing,
      NonAcd_Ringing = Non_Acd_Ringing,
      TalkingOutbound = Ringing_OUT,
      NonAcd_Dialing = Ringing_OUT,
      Talking = Non_Acd_Busy,
      NonAcd_Busy = Non_Acd_Busy,
      TalkingOutboundMe = Busy_OutboundCall,
      OnHeld = Acd_OnHold,
      OnHeldPrivate = Non_Acd_OnHold,
      NonAcd_Held = Non_Acd_OnHold,
      OnHeldOutbound = ACD_OUTBOUND_ONHOLD,
      RingingCallBack = Ringing_IN_ACD_Callback,
      InteractingCallback = ACD_Busy_Callback,
      OnHeldCallback = Acd_OnHold_Callback,
      RingingContact = Ringing_OUT_OutBound,
      InteractingContact = ACD_Busy_OutBound,
      RingingAbandoned = Ringing_OUT_Abandoned,
      InteractingAbandoned = ACD_Busy_Abandoned,
      RingingScheduled = Ringing_OUT_ScheduleCallback,
      InteractingScheduled = ACD_Busy_ScheduleCallback,
      OffHook = OFF_Hook,
      LoggedOut = 29,
      AcwOutCallInbound = 30,
      NonAcd_ToDo = 31,
      NonAcd_CallCompletion = 32,
      NonAcd_CallEnded = 33,

      PHONE = 100
    }

    /// <summary>
    /// Free is 0 and Transfer_Timeout 6; the jump to 8 leaves 7 unnamed, and Transfer_Callback and
    /// Transfer_Outbound follow as 9 and 10.
    /// </summary>
    public enum AgentRoutingStatuses
    {
      Free = 0,
      Allocating,
      Allocated,
      Transfer_Trying,
      Not_Answered,
      Transfer_Failed,
      Transfer_Timeout,
      Transfer_Answered = 8,
      Transfer_Callback,
      Transfer_Outbound

    }

    /// <summary>
    /// Out_Of_Service through Call_TRANSFER run 0 to 9, and Not_Known at 20 is the default state
    /// given to csTelephonyEvent.
    /// </summary>
    public enum CSTAAgentStates
    {
        Out_Of_Service = 0,
        Free,
        Busy_RINGING_IN,
        Busy_RINGING_OUT,
        Busy_CONNECTED,
        Busy,
        Busy_OFFHOOK,
        Busy_ONHOLD,
        Call_CLEAR,
        Call_TRANSFER,

        Not_Known = 20,

        // Names of the newer client, aliases of the same meaning: Ringing = Busy_RINGING_IN (2),
        // Dialing = Busy_RINGING_OUT (3), Established = Busy_CONNECTED (4), Held = Call_CLEAR (8)
        // (vACD_CRM_Connector treats Held as the call released: HANGUP), CAState_Unknown = Not_Known (20).
        Ringing = Busy_RINGING_IN,
        Dialing = Busy_RINGING_OUT,
        Established = Busy_CONNECTED,
        Held = Call_CLEAR,
        CAState_Unknown = Not_Known
    }

    public enum CSTAErrorTypes
    {
        CSTA_MONITOR_LIMIT,
        INVALID_DEVICE,
        DEVICE_OUT_OF_SERVICE
    }

    public enum LoggedStationTypes
    {
      NA = 0,
      VCONNECT,
      vSUPERVISOR,
      DOCK,
      PHONE,
      CONSOLE      
    }

    /// <summary>
    /// Each Description holds a name and a code separated by a comma; GetEnumDescription splits on
    /// that comma, so a name must not itself contain one.
    /// </summary>
    public enum ACDEventTypes
    {
        [Description("ACD System Status,1001")]
        SYSTEM_STATUS = 0,
        [Description("ACD PORT MESSAGE,2002")]
        PORT_MESSAGE,
        [Description("ACD CSTA Monitor Limit,2003")]
        CSTA_MONITOR_LIMIT,
        [Description("ACD Rainbow API Disconnected,2004")]
        RAINBOW_API_DISCONNECTED,
        [Description("ACD Agent's Device Forwarding,2005")]
        AGENT_DEVICE_FORWARDING,
        [Description("SIP Registration Failed,2006")]
        SIP_REGISTRATION_FAILED,
        [Description("ACD Invalid CSTA Device,2007")]
        INVALID_CSTA_DEVICE,
        [Description("ACD No Media For Agent Call,2008")]
        NO_MEDIA_RECEIVED
    }

    public class Login_Request
    {
      public Login_Request()
      {
      }
      /// <summary>
      /// IsMonitor is not among the parameters, so it stays false unless set afterwards.
      /// </summary>
      public Login_Request(string ufid, string username, string password,string extension,bool issuper)
      {
        this.UFID = ufid;
        this.Username = username;
        this.Password = password;
        this.IsSuperVisor = issuper;
        this.PhoneExtension = extension;
      }

      public string UFID { get; set; }
      public string Username { get; set; }
      public string PhoneExtension { get; set; }
      public string Password { get; set; }
      public bool IsSuperVisor { get; set; }
      public bool IsMonitor { get; set; }

    }

    public class Login_Response
    {
      public Login_Response()
      {
      }

      /// <summary>
      /// Parameters arrive as success, error, groups but are stored into Groups first; the order of
      /// assignment does not matter because they are independent.
      /// </summary>
      public Login_Response(bool success, string error,string groups)
      {
        this.Groups = groups;
        this.IsSuccess = success;
        this.Error = error;
      }

      public string Groups { get; set; }
      public bool IsSuccess { get; set; }
      public string Error { get; set; }

      /// <summary>
      /// Field rather than property, initialised to an empty list so it is never null on a freshly
      /// built response.
      /// </summary>
      public List<csvMonitorALert> ListAccountStatus = new List<csvMonitorALert>();
    }

    [Serializable]
    public class Login_Response_Agent
    {
      /// <summary>
      /// Both constructors create fresh settings and status objects and apply the same four
      /// defaults, so a change to one default must be repeated in the other.
      /// </summary>
      public Login_Response_Agent()
      {
        this.SettingsACD = new SettingsACD();
        this.AgentStatus = new AgentStatus();

        this.CheckEnterpriseLicense = true;
        this.IsAgentWallboardEnable = false;
        this.IsAgentWallboardLicensed = false;
        this.LoggedInRequestStation = LoggedStationTypes.NA;
      }

      public Login_Response_Agent(int id, string ext, bool success, string error)
      {
        this.SettingsACD = new SettingsACD();
        this.AgentStatus = new AgentStatus();

        this.AccountID = id;
        this.AgentExtension = ext;
        this.IsSuccess = success;
        this.Error = error;

        this.CheckEnterpriseLicense = true;
        this.IsAgentWallboardEnable = false;
        this.IsAgentWallboardLicensed = false;
        this.LoggedInRequestStation = LoggedStationTypes.NA;
      }
	    /// <summary>
	    /// Public field with a placeholder value that stays until the server overwrites it.
	    /// </summary>
	    public string ServerVersion = "0.0.0.0";
        public int AccountID { get; set; }
        public string AgentExtension { get; set; }

        public string PhoneExtension { get; set; }

        public bool IsSuccess { get; set; }
        public string Error { get; set; }
        public string RemoteID { get; set; }

        public bool IsvRECORDEnable = false;

        public SettingsACD SettingsACD { get; set; }

        public AgentStatus AgentStatus { get; set; }

        public bool CheckEnterpriseLicense { get; set; }
        public bool IsAgentWallboardEnable { get; set; }
        public bool IsAgentWallboardLicensed { get; set; }
        public LoggedStationTypes LoggedInRequestStation { get; set; }

        public string OtherExtension { get; set; }
    }

    [Serializable]
    public class SettingsACD : IDisposable
    {
        /// <summary>
        /// Starts with empty collections, empty titles and both outcome flags off, so readers do
        /// not meet null before settings are filled.
        /// </summary>
        public SettingsACD()
        {
            this.AbsenseReasons = new ArrayList();
            this.PrimaryOutComes = new Collection<csPrimaryOutcomeData>();
            this.PrimaryOutcomeTitle = string.Empty;
            this.SecondaryOutcomeTitle = string.Empty;
            this.PrimaryOutcomeEnable = this.SecondaryOutcomeEnable = false;
        }

        /// <summary>
        /// Clears and then nulls both collections; each step has its own catch, so a second call,
        /// which would hit the nulled collection, is swallowed rather than thrown. Clearing removes
        /// outcome entries without calling their own Dispose.
        /// </summary>
        public void Dispose()
        {
            try { this.AbsenseReasons.Clear(); this.AbsenseReasons = null; }
            catch (Exception) { }

            try { this.PrimaryOutComes.Clear(); this.PrimaryOutComes = null; }
            catch (Exception) { }
        }

        public ArrayList AbsenseReasons { get; set; }

        public string PrimaryOutcomeTitle { get; set; }
        
        public string SecondaryOutcomeTitle { get; set; }

        public bool PrimaryOutcomeEnable { get; set; }

        public bool SecondaryOutcomeEnable { get; set; }

        public Collection<csPrimaryOutcomeData> PrimaryOutComes { get; set; }
    }

    [Serializable]
    public class csPrimaryOutcomeData : IDisposable
    {
        /// <summary>
        /// Creates the secondary list up front, so each primary outcome starts with zero secondary
        /// outcomes rather than null.
        /// </summary>
        public csPrimaryOutcomeData()
        {
            this.SecondaryOutComes = new Collection<csSecondaryOutcomeData>();
        }

        public void Dispose()
        {
            try { this.SecondaryOutComes.Clear(); this.SecondaryOutComes = null; }
            catch (Exception) { }
        }

        public int Id { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }

        public Collection<csSecondaryOutcomeData> SecondaryOutComes { get; set; }

        /// <summary>
        /// Returns Title, which is null when no title was set.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }
    }

    [Serializable]
    public class csSecondaryOutcomeData
    {
        public csSecondaryOutcomeData()
        {
        }

        public int Id { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }

        public override string ToString()
        {
            return this.Title;
        }
    }

    public class EnumDescriptionData
    {
        public string Name { get; set; }
        public string Code { get; set; }

        public EnumDescriptionData()
        {
            this.Name = "";
            this.Code = "";
        }

        public EnumDescriptionData(string name,string code)
        {
            this.Name = name;
            this.Code = code;
        }
    }

    [Serializable]
    public class csvMonitorALert
    {
        /// <summary>
        /// Example: ext "2001", CSTA_MONITOR_LIMIT and reason "busy" give Description "ACD CSTA
        /// Monitor Limit[busy]" and EventCode "2003". A reason of only spaces leaves Description as
        /// the bare name. AccountID starts at -1, UFID empty, and AlertTime is local time.
        /// </summary>
        public csvMonitorALert(string ext, ACDEventTypes eventType, int level, string reason)
        {
            this.Level = level;
            this.UFID = string.Empty;
            this.AlertTime = DateTime.Now;
            this.AccountID = -1;
            this.Extension = ext;
            EnumDescriptionData data = GetEnumDescription(eventType);
            this.Description = data.Name;
            if(reason.Trim().Length>0)
              this.Description = this.Description + "["+ reason +"]";

            this.EventCode = data.Code;
            this.Reason = reason;
        }

        public double FreeDisk { get; set; }
        public double TotalDisk { get; set; }

        public double TotalRAM { get; set; }
        public double FreeRAM { get; set; }

        public int MaxCallsCount { get; set; }
        public int CurrentCallsCount { get; set; }

        public int PortCount { get; set; }
        public int OutPortCount { get; set; }

        public string UFID { get; set; }
        public string Reason { get; set; }
        public int AccountID { get; set; }
        public int Level { get; set; }
        public string Extension { get; set; }
        public string Description { get; set; }

        public string EventCode { get; set; }

        public bool IsProcessRunning { get; set; }
        public bool CSTAStatus { get; set; }
        public DateTime LastSipTime { get; set; }
        public DateTime AlertTime { get; set; }
        

        /// <summary>
        /// Looks up the enum field by name and reads its DescriptionAttribute. The text before the
        /// first comma becomes Name, the text after it becomes Code. Without the attribute, Name is
        /// the member name and Code stays empty.
        /// </summary>
        public static EnumDescriptionData GetEnumDescription(Enum value)
        {
            EnumDescriptionData result = new EnumDescriptionData();
            try
            {
                // Get the Description attribute value for the enum value
                FieldInfo fi = value.GetType().GetField(value.ToString());
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    result.Name = attributes[0].Description.Split(',')[0];
                    result.Code = attributes[0].Description.Split(',')[1];
                }
                else
                {
                    result.Name = value.ToString();
                }
            }
            catch (Exception) { }

            return result;
        }
    }

    public class GroupItem
    {
        public int GroupId = -1;
        public string GroupName = string.Empty;
        public string GroupNumber = string.Empty;

        public List<StatItem> ListStats = new List<StatItem>();

        /// <summary>
        /// Creates a fresh stats list here as well as in the field initialiser, so each item always
        /// starts with an empty list.
        /// </summary>
        public GroupItem(int groupId, string groupName)
        {
            GroupId = groupId;
            GroupName = groupName;
            ListStats = new List<StatItem>();
        }

        public override string ToString()
        {
            return this.GroupName.ToString();
        }
    }

    public class StatItem
    {
        public string StatId = string.Empty;
        public string StatValue = string.Empty;

        public StatItem(string id, string svalue)
        {
            StatId = id;
            StatValue = svalue;            
        }
    }

    [Serializable]
    public class csTelephonyEvent
    {
        public csTelephonyEvent()
        {
        }

        /// <summary>
        /// CallType is decided by the trimmed caller number length against internallength. With
        /// internallength 4, "0123456789" has 10 characters and becomes "E", while "2001" has 4,
        /// not more than 4, and becomes "I".
        /// </summary>
        public csTelephonyEvent(string ext, string name, string gender, string email, string callerid, string cstacallid, string phoneext, CSTAAgentStates cstaState, string primary, string secondary, string acdcallid, string acdcaller, int internallength)
        {
            this.AgentExtension = ext;
            this.Name = name;
            this.Gender = gender;
            this.Email = email;
            this.CallerNumber = callerid;
            this.CSTACallID = cstacallid;
            this.PhoneExtension = phoneext;
            this.CSTAState = cstaState;
            this.PrimaryCallID = primary;
            this.SecondryCallID = secondary;
            this.ACDCallID = acdcallid;
            this.ACDCaller = acdcaller;

            if (this.CallerNumber.Trim().Length > internallength)
            {
                this.CallType = "E";
            }
            else
            {
                this.CallType = "I";
            }
        }

        public string AgentExtension = "";
        public string Name { get; set; }
        public string Gender { get; set; }
        public string Email { get; set; }
        public string CallerNumber = string.Empty;
        public string CSTACallID = string.Empty;
        public string PhoneExtension = "";
        public string PrimaryCallID = "";
        public string SecondryCallID = "";
        public CSTAAgentStates CSTAState = CSTAAgentStates.Not_Known;
        public string ACDCallID = string.Empty;
        public string ACDCaller=string.Empty;
        public string CallType = string.Empty;
    }

    public class csJsonObject : IDisposable
    {
        public object Value;
        public string Type = string.Empty;
        public string CreationTime = string.Empty;

        /// <summary>
        /// Creation time is the current UTC time formatted as day, month, year, hours, minutes and
        /// seconds, passed through LicCryptography.EncryptNewOrder. If that fails, CreationTime
        /// keeps its empty default and construction still succeeds.
        /// </summary>
        public csJsonObject(string type, object obj)
        {
            this.Type = type;
            this.Value = obj;
            try
            {
                LicCryptography encryptor = new LicCryptography();
                this.CreationTime = encryptor.EncryptNewOrder(DateTime.Now.ToUniversalTime().ToString("ddMMyyyy HH:mm:ss"));
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Nulls all three fields; any later read of Type or CreationTime sees null rather than the
        /// empty default.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Type = null;
                Value = null;
                CreationTime = null;
            }
            catch (Exception)
            {}
        }
    }
}
