/*
 * Defines plain data carriers with public fields and auto-properties. Constructors mostly copy
 * their arguments. AgentStatus and csQueueCall also turn absolute DateTimes into whole seconds
 * elapsed at construction time, so those numbers are a snapshot and do not advance afterwards.
 * Types nest: AgentStatus holds csAgentGroupInfo and Department lists, csQueueInfo holds
 * csQueueCall items that hold ContactInfo, and csAgentStateMini projects csAgentGroupInfo into
 * csAgentGroupInfoMini. Lists passed into constructors are kept by reference, not copied, so each
 * Dispose that clears its list also empties the collection the caller passed in and any other
 * message sharing it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace JsonMessages
{
    /// <summary>
    /// Routing snapshot for one agent's current call. Unlike most types here it lacks the
    /// [Serializable] attribute, so BinaryFormatter rejects it, while JSON serializers do not check
    /// that attribute.
    /// </summary>
    public class AgentRoutingStatus:IDisposable
    {

        /// <summary>
        /// CallID and AgentCallID start as the string "-1" rather than null or empty, which readers
        /// can test for "no call". The other string properties stay null until set.
        /// </summary>
        public AgentRoutingStatus()
        {
            AgentCallID = "-1";
            CallID = "-1";

        }

        /// <summary>
        /// After the first call ListContacts is null, so a second call makes Clear throw
        /// NullReferenceException; the empty catch absorbs it, and repeated Dispose calls have no
        /// further effect.
        /// </summary>
        public void Dispose()
        {
            try
            {
                ListContacts.Clear();
                ListContacts = null;
            }
            catch (Exception e)
            {
            }
        }

        public List<ContactInfo> ListContacts = new List<ContactInfo>();

        public AgentRoutingStatuses Status
        {
            get;
            set;
        }

        public string Extension
        {
            get;
            set;
        }

        public string GroupNumber
        {
            get;
            set;
        }

        public string SipProfileNumber
        {
            get;
            set;
        }

        public string CallID
        {
            get;
            set;
        }

        public string AgentCallID
        {
            get;
            set;
        }

        public string OtherParty
        {
            get;
            set;
        }

        public CallCategories CallCategory
        {
            get;
            set;
        }
        public string Queue_CallID
        {
            get;
            set;
        }

        public RoutingMethods RoutingMethod
        {
            get;
            set;
        }


    }

    /// <summary>
    /// Full state of one agent as sent to desktops: login, hand-raise, availability, current call,
    /// group memberships and departments.
    /// </summary>
    [Serializable]
    public class AgentStatus:IDisposable
    {
        /// <summary>
        /// Leaves every member at its initializer: empty strings, CSTAState Not_Known and a new
        /// Departments list. The auto-properties, AssociatedGroups and Name among them, stay null.
        /// </summary>
        public AgentStatus()
        {
        }

        /// <summary>
        /// The two try blocks are kept separate so that a null AssociatedGroups does not stop
        /// Departments from being cleared. Both the parameterless and the short constructor leave
        /// AssociatedGroups null.
        /// </summary>
        public void Dispose()
        {
            try
            {
                AssociatedGroups.Clear();
                AssociatedGroups = null;
            }
            catch (Exception e)
            {
            }

            try
            {
                Departments.Clear();
                Departments = null;
            }
            catch (Exception e)
            {
            }


        }

        /// <summary>
        /// Short form that zeroes the timing fields instead of computing elapsed time.
        /// AcdBusyStartTime and LastStateTime keep their default 0, AssociatedGroups stays null and
        /// AgentState takes the enum's default value.
        /// </summary>
        public AgentStatus(string ext,
            bool _IsLoggedin,
            bool _RaiseHand,
            bool _IsAvailable, bool autoans,
            string _UnAvailibilityReason,
            string phoneext, AgentTypes agenttype)
        {
            LoggedinTime = 0;
            IsLoggedin = _IsLoggedin;

            RaiseHandTime = 0;
            RaiseHand = _RaiseHand;

            AvailibilityTime = 0;
            IsAvailable = _IsAvailable;

            UnAvailibilityReason = _UnAvailibilityReason;

            AgentExtension = ext;

            AutoAnswer = autoans;

            PhoneExtension = phoneext;
            AgentType = agenttype;


        }

        /// <summary>
        /// Full form. It turns each absolute DateTime into seconds elapsed before construction and
        /// derives CallType from the length of the other party number. The groups and departments
        /// collections are stored as given, so Dispose clears the caller's own objects.
        /// </summary>
        public AgentStatus(string ext, 
            bool _IsLoggedin, 
            bool _RaiseHand, 
            bool _IsAvailable, bool autoans,
            string _UnAvailibilityReason, 
            AgentStatuses currentstate, string name, 
            string gender, string email, 
            Collection<csAgentGroupInfo> groups, 
            string img, int remaining, 
            bool logoutring, string other, 
            string direction, string groupnumber, 
            string groupname, string callerid, 
            string cstacallid, string phoneext,
            DateTime acdbusytime,
            DateTime availibilityTime,
            DateTime lastStateTime,
            DateTime loggedinTime,
            DateTime raisehandtime, AgentTypes agenttype, bool cansetgroups,
            List<Department> list, CSTAAgentStates cstaState, string phone_ext
            , string nomadic_ext, Int32 internallength = 0)
        {

            // Acts as the length limit for CallType below. When it is zero or negative it falls
            // back to the agent extension's length, so ext "2001" gives 4; ext must then be
            // non-null.
            if (internallength <= 0)
            {
                internallength = ext.Length;
            }
            // The cast truncates toward zero: a login 90.7 seconds ago gives 90. A DateTime in the
            // future gives a negative value, and DateTime.MinValue gives a very large one. The
            // next four lines follow the same rule.
            LoggedinTime = (Int64)DateTime.Now.Subtract(loggedinTime).TotalSeconds;
            AcdBusyStartTime = (Int64)DateTime.Now.Subtract(acdbusytime).TotalSeconds;
            RaiseHandTime = (Int64)DateTime.Now.Subtract(raisehandtime).TotalSeconds;
            AvailibilityTime = (Int64)DateTime.Now.Subtract(availibilityTime).TotalSeconds;
            LastStateTime = (Int64)DateTime.Now.Subtract(lastStateTime).TotalSeconds;

            IsLoggedin = _IsLoggedin;

            RaiseHand = _RaiseHand;

            IsAvailable = _IsAvailable;

            UnAvailibilityReason = _UnAvailibilityReason;

            AgentExtension = ext;

            AutoAnswer = autoans;

            AgentState = currentstate;
            Name = name;
            Gender = gender;
            Email = email;
            AssociatedGroups = groups;
            ImagePath = img;
            WrapUp_Remaining = remaining;

            OtherParty = other;
            Direction = direction;
            // Compares the trimmed length of OtherParty with internallength. With a limit of 4,
            // "07700900123" (11 characters) gives "E", while "2002" or an empty string gives "I".
            // other must not be null because Trim is called on it.
            if (OtherParty.Trim().Length > internallength)
            {
                CallType = "E";
            }
            else
            {
                CallType = "I";
            }

            LogoutRinging = logoutring;

            LastGroupName = groupname;

            LastGroupNumber = groupnumber;

            CallerNumber = callerid;

            CSTACallID = cstacallid;

            PhoneExtension = phoneext;

            AgentType = agenttype;
            CanSetGroups = cansetgroups;


            Departments = list;

            CSTAState = cstaState;

            PExtension = phone_ext;
            NExtension = nomadic_ext;
        }



        public string Name
        {
            get;
            set;
        }
        public string Gender
        {
            get;
            set;
        }
        public string Email
        {
            get;
            set;
        }

        public string ImagePath
        {

            get;
            set;
        }

        public string Error
        {
            get;
            set;
        }

        /// <summary>
        /// Holds seconds since login, not a clock time, when built by the full constructor, and 0
        /// from the short one. RaiseHandTime, AvailibilityTime, AcdBusyStartTime and LastStateTime
        /// follow the same seconds-ago meaning.
        /// </summary>
        public Int64 LoggedinTime;

        public bool IsLoggedin;

        public Int64 RaiseHandTime;
        public bool RaiseHand;

        public Int64 AvailibilityTime;

        public bool IsAvailable;

        public string UnAvailibilityReason = string.Empty;

        public Collection<csAgentGroupInfo> AssociatedGroups
        {
            get;
            set;
        }
        public int WrapUp_Remaining
        {
            get;
            set;
        }

        public string RemoteID = string.Empty;

        public string AgentExtension = "";
        public string Direction = string.Empty;
        public string OtherParty = string.Empty;
        /// <summary>
        /// The code here only ever assigns "I" or "E". "I" is the default for instances that skip
        /// the full constructor.
        /// </summary>
        public string CallType = "I";
        public string LastGroupName = string.Empty;
        public string LastGroupNumber = string.Empty;
        public string CallerNumber = string.Empty;
        public string CSTACallID = string.Empty;
        public AgentStatuses AgentState;
        public bool AutoAnswer;
        public bool LogoutRinging;
        public string PhoneExtension = "";
        public Int64 AcdBusyStartTime;
        public Int64 LastStateTime;
        public AgentTypes AgentType;
        public bool CanSetGroups;
        /// <summary>
        /// The full constructor replaces this new list with whatever list it receives, which may be
        /// null.
        /// </summary>
        public List<Department> Departments = new List<Department>();
        public CSTAAgentStates CSTAState = CSTAAgentStates.Not_Known;
        public string PExtension = string.Empty;
        public string NExtension = string.Empty;
    }

    /// <summary>
    /// One agent's membership in one queue: skill level, availability, display colour and
    /// abbreviation, queue id and routing method. The type has no parameterless constructor.
    /// </summary>
    [Serializable]
    public class csAgentGroupInfo
    {
        public csAgentGroupInfo(string name, string number, 
            int skill,
            bool available,
            string color,
            string abr, int agentid, int qid, QueueTypes qtype
            , RoutingMethods rmethod)
        {
            Name = name;
            SkillLevel = skill;
            IsAvailable = available;
            QueueAbr = abr;
            Color = color;
            GroupNumber = number;
            AgentId = agentid;
            QueueId = qid;
            QueueType = qtype;
            RoutingMethod = rmethod;
        }

        public Int32 AgentId
        {
            get;
            set;
        }
        public Int32 QueueId
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string GroupNumber
        {
            get;
            set;
        }

        public int SkillLevel
        {
            get;
            set;
        }

        public bool IsAvailable
        {
            get;
            set;
        }
        public string Color
        {
            get;
            set;
        }
        public string QueueAbr
        {
            get;
            set;
        }

        /// <summary>
        /// These initializers are always overwritten, because the only constructor assigns both
        /// fields.
        /// </summary>
        public QueueTypes QueueType = QueueTypes.INBOUND;
        public RoutingMethods RoutingMethod = RoutingMethods.LongestWaiting;

    }

    /// <summary>
    /// One queue together with the calls waiting in it. The queue type is stored as a plain Int32
    /// here, while csAgentGroupInfo uses the QueueTypes enum. TotalAvailableAgent is not set by the
    /// constructor and starts at 0.
    /// </summary>
    [Serializable]    
    public class csQueueInfo : IDisposable
    {

        public csQueueInfo(int qid, string name, string number,int priority,bool inservice,string color,string abr, int queuetype,int deptid)
        {
            QueueId = qid;
            Name = name;
            Priority = priority;
            InService = inservice;
            QueueAbr = abr;
            Color = color;
            QueueNumber = number;
            QueueId = qid;
            QueueType = queuetype;
            DepartmentID = deptid;
        }

        /// <summary>
        /// Empties and drops ListCalls without disposing the csQueueCall items inside it, so their
        /// contact lists stay intact. A second call is absorbed by the empty catch.
        /// </summary>
        public void Dispose()
        {
            try
            {
                ListCalls.Clear();
                ListCalls = null;
            }
            catch (Exception e)
            {
            }            
        }

        public Int32 QueueId
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string QueueNumber
        {
            get;
            set;
        }
        public Int32 Priority
        {
            get;
            set;
        }
        public bool InService
        {
            get;
            set;
        }
        public string Color
        {
            get;
            set;
        }
        public string QueueAbr
        {
            get;
            set;
        }
        public Int32 QueueType
        {
            get;
            set;
        }

        public int TotalAvailableAgent
        {
            get;
            set;
        }

        public int DepartmentID
        {
            get;
            set;
        }

        /// <summary>
        /// Starts empty and is filled by the owner after construction; the constructor takes no
        /// calls.
        /// </summary>
        public List<csQueueCall> ListCalls = new List<csQueueCall>();

       

    }


    /// <summary>
    /// One call waiting in or routed from a queue. It carries queue position, waiting time, agent
    /// routing details, caller language, comments and matched contacts.
    /// </summary>
    [Serializable]
    public class csQueueCall:IDisposable
    {

        public csQueueCall(int queueid,int session, string otherparty, 
            string sipprofile, int position, DateTime stime, 
            string agentnumber, string route, string csta, string agentext,string phoneext, string group, string dbid,
            string color, CallCategories calltype, string lang, string countryCode, string comment,List<ContactInfo> list, string FirstCaller)
        {
            QueueId = queueid;
            SessionID = session;
            // Both fields start with the same number. OtherPartyNumber is a public field that can
            // change later, and InitialCaller then still holds the value given at construction.
            InitialCaller = OtherPartyNumber = otherparty;
            SIPProfileNumber = sipprofile;
            Position = position;

            // Seconds the call had waited when this object was built, truncated. A call started
            // 45.3 seconds ago gives 45. CallTime separately records the construction moment as a
            // DateTime.
            StartTime =(Int64)DateTime.Now.Subtract(stime).TotalSeconds;
            AgentNumber = agentnumber;
            AgentRoute = route;
            CSTACALLID = csta;
            AgentExtension = agentext;

            PhoneExtension = phoneext;
            GroupNumber = group;
            DB_CallID = dbid;
            RemoteID = string.Empty;

            IsSucess = false;
            ErrorMessage = string.Empty;
            Color = color;
            CallType = calltype;
            LanguageName = lang;
            CountryCode = countryCode;
            Comment = comment;
            // Stored by reference, so this call's Dispose clears the caller's contact list.
            ListContacts = list;
            // The FirstCaller argument is stored under the name ParkedBy.
            ParkedBy = FirstCaller;
            IsTrying = false;

        }

        public void Dispose()
        {
            try
            {
                ListContacts.Clear();
                ListContacts = null;
            }
            catch (Exception e)
            {
            }
        }

        public Int32 QueueId
        {
            get;
            set;
        }

        public  Int64 StartTime;

        public int SessionID = -1;

        public string OtherPartyNumber = string.Empty;

        public string SIPProfileNumber = string.Empty;

        /// <summary>
        /// Position defaults to 1 and SessionID to -1 for instances that are filled field by field.
        /// </summary>
        public int Position=1;

        public string RemoteID
        {
            get;
            set;
        }

        public string AgentNumber = string.Empty;

        public string AgentRoute = string.Empty;

        public string CSTACALLID = string.Empty;

        public string AgentExtension = string.Empty;

        public string PhoneExtension = string.Empty;

        public string GroupNumber = string.Empty;

        public string DB_CallID = string.Empty;
        public bool IsSucess
        {
            get;
            set;
        }
        public string ErrorMessage
        {
            get;
            set;
        }

        public string Color = string.Empty;

        public CallCategories CallType = CallCategories.QUEUE;

        /// <summary>
        /// The constructor never sets SlotOutGroup, SlotStartTime or SlotEndTime. They stay empty
        /// and TimeSpan.Zero until assigned.
        /// </summary>
        public string SlotOutGroup = string.Empty;

        public string LanguageName = string.Empty;
        public string CountryCode = string.Empty;

        public DateTime CallTime = DateTime.Now;

        public string Comment = string.Empty;

        public List<ContactInfo> ListContacts = new List<ContactInfo>();

        public string ParkedBy = string.Empty;
        public string InitialCaller = string.Empty;

        public bool IsTrying
        {
            get;
            set;
        }


        public TimeSpan SlotStartTime;
        public TimeSpan SlotEndTime;
    }


    /// <summary>
    /// Redirect record for a call. The constructor maps sipprofile to SipPort and DBid to
    /// DB_CALLID, and RedirectTime is stamped when the object is created.
    /// </summary>
    [Serializable]
    public class csCSTA_REDIRECT
    {
        public csCSTA_REDIRECT(string queue,string sipprofile,string cstacallid, string ddi, string DBid, string firstcaller, string initialCaller)
        {
            QueueNumber = queue;
            SipPort = sipprofile;
            CSTA_CALLID = cstacallid;
            DB_CALLID = DBid;
            DDI = ddi;
            FirstCaller = firstcaller;
            InitialCaller = initialCaller;

        }



        public string QueueNumber = string.Empty;
        public string SipPort = string.Empty;
        public string CSTA_CALLID = string.Empty;

        public string DB_CALLID = string.Empty;

        public DateTime RedirectTime = DateTime.Now;

        public string DDI = string.Empty;

        public string FirstCaller = string.Empty;
        public string InitialCaller = string.Empty;

    }

    /// <summary>
    /// Settings an agent sends for its own state. Unlike AgentStatus it carries no timings or call
    /// details.
    /// </summary>
    [Serializable]
    public class AgentStatusRequest
    {
        public AgentStatusRequest()
        {
        }

        public AgentStatusRequest(string ext,bool _RaiseHand, bool _IsAvailable,bool autoans,bool islogin,string _UnAvailibilityReason,string phoneext)
        {
            RaiseHand = _RaiseHand;

            IsAvailable = _IsAvailable;

            UnAvailibilityReason = _UnAvailibilityReason;

            AgentExtension = ext;

            AutoAnswer = autoans;

            IsLogin = islogin;

            PhoneExtension = phoneext;
        }

        public bool RaiseHand;

        public bool IsAvailable;

        

        public bool AutoAnswer;

        public bool IsLogin;

        public string AgentExtension = "";

        public string PhoneExtension = "";

        public string UnAvailibilityReason = string.Empty;

    }

    /// <summary>
    /// Generic request keyed by agent extension. Value is typed object, so the receiver has to know
    /// from context which type it holds.
    /// </summary>
    [Serializable]
    public class csGeneralRequest
    {
        public csGeneralRequest()
        {
        }

        public csGeneralRequest(string ext, object _value)
        {
            AgentExtension = ext;

            Value = _value;
        }

        public string AgentExtension
        {
            get;
            set;
        }

        public object Value
        {
            get;
            set;
        }
        public string RemoteID
        {
            get;
            set;
        }

    }
    /// <summary>
    /// Carries a set of group availabilities for one agent. Dispose clears the collection passed to
    /// the constructor, not a copy of it.
    /// </summary>
    [Serializable]
    public class csSetAgentQueueAvailability:IDisposable
    {

        public void Dispose()
        {
            try
            {
                Groups.Clear();
                Groups = null;
            }
            catch (Exception e)
            {
            }
        }

        public csSetAgentQueueAvailability()
        {

        }
        public csSetAgentQueueAvailability(string ext,Collection<csAgentGroupInfo> listGroups)
        {
            AgentExtension = ext;
            Groups = listGroups;
        }


        public string AgentExtension
        {
            get;
            set;
        }
        public Collection<csAgentGroupInfo> Groups = new Collection<csAgentGroupInfo>();
        public string RemoteID
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Carries a single group. Dispose only drops the reference, because nothing here can be
    /// cleared, so the group object itself is left unchanged.
    /// </summary>
    [Serializable]
    public class csAgentQueueAvailability : IDisposable
    {

        public void Dispose()
        {
            try
            {
           
                Groups = null;
            }
            catch (Exception e)
            {
            }
        }

        public csAgentQueueAvailability()
        {

        }
        public csAgentQueueAvailability(string ext, csAgentGroupInfo Group)
        {
            AgentExtension = ext;
            Groups = Group;
        }


        public string AgentExtension
        {
            get;
            set;
        }
        public csAgentGroupInfo Groups;
        public string RemoteID
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Call outcome for one call, with start and end times, caller and dialled numbers and primary
    /// and secondary outcomes. Both constructors start IsSucess as false, and nothing in this file
    /// sets it true.
    /// </summary>
    [Serializable]
    public class csSetOutcomeRequest
    {
        public csSetOutcomeRequest()
        {
            IsSucess = false;

        }

        public csSetOutcomeRequest(string ext, string name, DateTime stime, DateTime etime, string cli, string ddi, string poutcome,string soutcome,string dbcallid)
        {
            IsSucess = false;
            AgentExtension = ext;
            Name = name;
            StartTime = stime;
            EndTime = etime;

            CLI = cli;

            DDI = ddi;

            PrimaryOutcome = poutcome;

            SecondaryOutcome = soutcome;

            DBCallID = dbcallid;

        }

        public string AgentExtension
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        public DateTime StartTime
        {
            get;
            set;
        }
        public DateTime EndTime
        {
            get;
            set;
        }
        public string CLI
        {
            get;
            set;
        }
        public string DDI
        {
            get;
            set;
        }
        public string PrimaryOutcome
        {
            get;
            set;
        }
        public string SecondaryOutcome
        {
            get;
            set;
        }
        public bool IsSucess
        {
            get;
            set;
        }
        public string RemoteID
        {
            get;
            set;
        }
        public string DBCallID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Call-control command naming the agent, phone extension, CSTA call id and other party.
    /// IsSucess starts false in both constructors.
    /// </summary>
    [Serializable]
    public class csCallControlMsg
    {
        public csCallControlMsg()
        {
            IsSucess = false;

        }

        public csCallControlMsg(string agentext, string phoneext, string csta,string othernumber)
        {
            IsSucess = false;
            AgentExtension = agentext;
            PhoneExtension = phoneext;
            CSTACallID = csta;
            OtherParty = othernumber;
        }

        public string AgentExtension
        {
            get;
            set;
        }

        public string PhoneExtension
        {
            get;
            set;
        }

        public string CSTACallID
        {
            get;
            set;
        }

        public string OtherParty
        {
            get;
            set;
        }

        public bool IsSucess
        {
            get;
            set;
        }
        public string RemoteID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Scheduled callback entry with no constructor. Every DateTime field takes the construction
    /// moment, Attempts starts at 0 and IsProcessed starts false.
    /// </summary>
    [Serializable]
    public class csScheduleCallbackInfo
    {
        public string CallId = string.Empty;
        public DateTime CallTime = DateTime.Now;
        public int Attempts;
        public DateTime LastExecuteTime = DateTime.Now;
        public DateTime NextExecuteTime = DateTime.Now;
        public string Group = string.Empty;
        public string Number = string.Empty;
        public string OutGroup = string.Empty;

        public DateTime EndTime = DateTime.Now;
        public bool IsProcessed;

        public string LanguageName = string.Empty;

        public string Comment = string.Empty;

    }

    /// <summary>
    /// Single-field request; GroupNumber defaults to empty rather than null.
    /// </summary>
    [Serializable]
    public class csGetActiveSlotsRequest
    {
        public string GroupNumber=string.Empty;
    }

    /// <summary>
    /// Single-field request; AgentId is a string here, unlike the Int32 AgentId in Department.
    /// </summary>
    [Serializable]
    public class csGetScheduleCallBackRequest
    {

        public string AgentId=string.Empty;

    }
    /// <summary>
    /// Request or reply holding call notes grouped by caller number.
    /// </summary>
    [Serializable]
    public class csCallNotesRequest : IDisposable
    {
        public csCallNotesRequest()
        {
            IsSucess = false;

        }
        /// <summary>
        /// Only the outer list is cleared. The csCallNotesList items inside are not disposed, so
        /// their note lists survive.
        /// </summary>
        public void Dispose()
        {
            try
            {
                ListNotes.Clear();
                ListNotes = null;
            }
            catch (Exception e)
            {
            }
        }
        public List<csCallNotesList> ListNotes = new List<csCallNotesList>();

        public string AgentExtension
        {
            get;
            set;
        }

        public bool IsSucess
        {
            get;
            set;
        }
        public string RemoteID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Extension and department lists for calls logging.
    /// </summary>
    [Serializable]
    public class csCallsLoggingRequest : IDisposable
    {

        /// <summary>
        /// Separate try blocks let ListDepartment be cleared even when List is already null. After
        /// a first call both are null and later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                List.Clear();
                List = null;
            }
            catch (Exception e)
            {
            }
            try
            {
                ListDepartment.Clear();
                ListDepartment = null;
            }
            catch (Exception e)
            {
            }
        }
        public List<LoggingExtinfo> List = new List<LoggingExtinfo>();
        public List<Department> ListDepartment = new List<Department>();

        public string RemoteID
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Record of one extension to update, with enabled and deleted flags. Every field comes from
    /// the constructor, and the type is not marked [Serializable].
    /// </summary>
    public class LoggingExtDBUpdate
    {
        public LoggingExtDBUpdate(int id, string ext, string fname, string lname, bool enalbed, bool isdeleted)
        {
            Id = id;
            Extension = ext;
            FirstName = fname;
            LastName = lname;
            Enabled = enalbed;
            IsDeleted = isdeleted;

        }
        public int Id;
        public string Extension = string.Empty;
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        public bool Enabled;
        public bool IsDeleted;
    }

    /// <summary>
    /// Extension shown in calls logging, with names, state, image and departments.
    /// </summary>
    [Serializable]
    public class LoggingExtinfo : IDisposable
    {

        /// <summary>
        /// Leaves Email and ImagePath null, since auto-properties have no initializer, while the
        /// fields keep their empty-string defaults.
        /// </summary>
        public LoggingExtinfo()
        {

        }

        public void Dispose()
        {
            try
            {
                Departments.Clear();
                Departments = null;
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// Short form: AgentState is PHONE, ImagePath is empty and Departments is a fresh list.
        /// AgentId, PExtension and NExtension keep their empty defaults.
        /// </summary>
        public LoggingExtinfo(int id,string ext, string fname, string lname, string email)
        {
            Id = id;
            Extension = ext;
            FirstName = fname;
            LastName = lname;

            AgentState = AgentStatuses.PHONE;

            Email = email;

            ImagePath = string.Empty;

            Departments = new List<Department>();
        }

        /// <summary>
        /// Full form. The department list is stored by reference and may be null, and Dispose
        /// clears that same list.
        /// </summary>
        public LoggingExtinfo(int id, string ext, string fname, string lname, AgentStatuses status, string email,
            string path, List<Department> list,string agentid,string p_ext,string n_ext)
        {
            Id = id;
            Extension = ext;
            FirstName = fname;
            LastName = lname;

            AgentState = status;

            Email = email;

            ImagePath = path;

            Departments = list;

            AgentId = agentid;
            PExtension = p_ext;
            NExtension = n_ext;
        }
        public string Email
        {
            get;
            set;
        }
        public string ImagePath
        {

            get;
            set;
        }
        public int Id;
        public string Extension = string.Empty;
        public string PExtension = string.Empty;

        public string NExtension = string.Empty;
        public string AgentId = string.Empty;
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        /// <summary>
        /// Both timestamps take the construction moment. ExtensionState starts at None, separately
        /// from AgentState, which starts at PHONE.
        /// </summary>
        public DateTime LastEventTime = DateTime.Now;
        public List<Department> Departments = new List<Department>();
        public AgentStatuses AgentState = AgentStatuses.PHONE;

        public DateTime ExtensionStateTime = DateTime.Now;
        public AgentStatuses ExtensionState = AgentStatuses.None;
        
        

        /// <summary>
        /// No constructor sets PrimarySet or SecondarySets; they start empty and are filled
        /// afterwards.
        /// </summary>
        public string PrimarySet = string.Empty;

        public List<string> SecondarySets = new List<string>();

    }

    /// <summary>
    /// Department record. AgentId stays 0 except in the four-argument constructor, and Extension is
    /// empty unless a constructor is given one.
    /// </summary>
    [Serializable]
    public class Department
    {

        public Department()
        {

        }

        public Department(int id, string name)
        {
            DepartmentId = id;
            Name = name;
            Extension=string.Empty;
        }
        public Department(int id, string name,string ext)
        {
            DepartmentId = id;
            Name = name;
            Extension = ext;
        }

        public Department(int id, string name,int agentid,string ext)
        {
            DepartmentId = id;
            Name = name;
            Extension = ext;
            AgentId = agentid;
        }


        public Int32 DepartmentId;
        public Int32 AgentId;
        public string Name = string.Empty;
        public string Extension = string.Empty;
    
    }

    /// <summary>
    /// All notes for one caller number. The list passed in is kept by reference and cleared on
    /// Dispose.
    /// </summary>
    [Serializable]
    public class csCallNotesList:IDisposable
    {

        public csCallNotesList(string cli,List<CallNote> list)
        {
            CLI = cli;
            ListNotes = list;
        }

        public void Dispose()
        {
            try
            {
                ListNotes.Clear();
                ListNotes = null;
            }
            catch (Exception e)
            {
            }
        }
        public string CLI
        {
            get;
            set;
        }
        public List<CallNote> ListNotes=new List<CallNote>();
    }

    /// <summary>
    /// One note on a caller. Neither constructor sets IsSucess or RemoteID, so they start false and
    /// null.
    /// </summary>
    [Serializable]
    public class CallNote
    {
        public CallNote()
        {
        }

        public CallNote(string cli, string note, DateTime notetime, string agentid, string name, string url)
        {
            CLI = cli;
            Note = note;
            NoteTime = notetime;
            AgentID = agentid;
            AgentName = name;
            ImageUrl = url;
        }

        public string CLI
        {
            get;
            set;
        }
        public string Note
        {
            get;
            set;
        }
        public DateTime NoteTime
        {
            get;
            set;
        }
        public string AgentID
        {
            get;
            set;
        }

        public string AgentName
        {
            get;
            set;
        }
        public string ImageUrl
        {
            get;
            set;
        }

        public bool IsSucess
        {
            get;
            set;
        }
        public string RemoteID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// State change of one extension. StateTime is an absolute DateTime, unlike the seconds-ago
    /// values in AgentStatus.
    /// </summary>
    [Serializable]
    public class CallsLoggingExtensionState
    {

        public CallsLoggingExtensionState()
        {
        }

        public CallsLoggingExtensionState(string ext, AgentStatuses state, DateTime statetime)
        {
            Extension = ext;

            State = state;

            StateTime = statetime;
        }

        public string Extension
        {
            get;
            set;
        }

        public AgentStatuses State
        {
            get;
            set;
        }

        public DateTime StateTime
        {
            get;
            set;
        }

    }

    [Serializable]
    public class csServerVersionInfo
    {
        public bool IsActivated;
        public string Version = string.Empty;


    }
    /// <summary>
    /// Contact record. Mind the parameter order (company, work, home, mobile) when calling, because
    /// all the phone numbers are strings and a swap would not be caught.
    /// </summary>
    [Serializable]
    public class ContactInfo
    {
        public ContactInfo(int id,string fname, string lname, string company, string work, string home, string mobile)
        {
            Id=id;
            FirstName = fname;
            LastName = lname;
            Company = company;
            PhoneHome = home;
            PhoneWork = work;
            PhoneMobile = mobile;
        }

        public int Id;
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        public string Company = string.Empty;
        public string PhoneWork = string.Empty;
        public string PhoneHome = string.Empty;
        public string PhoneMobile = string.Empty;

    }

    /// <summary>
    /// Agent request for a call or party. The constructor empties every string and sets
    /// FailedReason to NA, while RoutingType keeps the enum's default value.
    /// </summary>
    [Serializable]
    public class csAgentRequest
    {
        public csAgentRequest()
        {
            GroupNumber = string.Empty;

            CallID = string.Empty;

            RequestedParty = string.Empty;

            OtherInfo = string.Empty;

            AgentExtension = string.Empty;

            FailedReason = FailedReasons.NA;

            PhoneExtension = string.Empty;
        }

        public string GroupNumber
        {
            get;
            set;
        }

        public string CallID
        {
            get;
            set;
        }

        public string RequestedParty
        {
            get;
            set;
        }

        public string OtherInfo
        {
            get;
            set;
        }

        public string AgentExtension
        {
            get;
            set;
        }

        public string PhoneExtension
        {
            get;
            set;
        }

        public FailedReasons FailedReason
        {
            get;
            set;
        }

        public RoutingMethods RoutingType
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Compact agent state for supervisor lists. It keeps only number, availability and queue id
    /// per group.
    /// </summary>
    [Serializable]
    public class csAgentStateMini:IDisposable
    {
        /// <summary>
        /// Clears this object's own projected list, never the caller's collection, because Groups
        /// is a new list built in the constructor.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Groups.Clear();
                Groups = null;
            }
            catch (Exception e)
            {
            }
        }

        public csAgentStateMini()
        {

        }

        /// <summary>
        /// lastStateTime is stored as given, with no conversion, so the caller decides whether it
        /// is seconds elapsed or something else.
        /// </summary>
        public csAgentStateMini(string ext,
        bool _RaiseHand, string _UnAvailibilityReason,
            AgentStatuses currentstate, string name, string gender, Collection<csAgentGroupInfo> groups,string other, string groupnumber,
            string phoneext, long lastStateTime,string direction)
        {
            StateTime = lastStateTime;

            RHand = _RaiseHand;

            Reason = _UnAvailibilityReason;

            Ext = ext;
            State = currentstate;
            Name = name;
            Gender = gender;

            // Copies each group into a new csAgentGroupInfoMini and builds a new list. A group
            // numbered "300" in queue 7 becomes Group "300", QId 7. A null groups argument makes
            // Select throw ArgumentNullException.
            Groups = groups.Select(x => new csAgentGroupInfoMini(x.GroupNumber, x.IsAvailable,x.QueueId)).ToList();

            Other = other;

            Dir = direction;

            CGroup = groupnumber;
            Phone = phoneext;
        }

        public string Name
        {
            get;
            set;
        }
   

        public bool RHand;

        public string Reason = string.Empty;

        public AgentStatuses State;

        public long StateTime;

        public string Ext = "";
        public string CGroup = string.Empty;
        public string Other = string.Empty;
        public string Phone = "";
        public string Dir = string.Empty;
        public string Gender
        {
            get;
            set;
        }

        public List<csAgentGroupInfoMini> Groups
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Reduced group entry used only by csAgentStateMini. The type is not marked [Serializable].
    /// </summary>
    public class csAgentGroupInfoMini
    {
        public csAgentGroupInfoMini(string number, bool available,int qid)
        {
            IsAvailable = available;
            Group = number;
            QId = qid;
        }

        public int QId
        {
            get;
            set;
        }
        public string Group
        {
            get;
            set;
        }

        public bool IsAvailable
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Identifies an account and entity whose database data changed.
    /// </summary>
    [Serializable]
    public class csDBUpdateRequest
    {
        public csDBUpdateRequest()
        {
        }

        public int AccountId
        {
            get;
            set;
        }

        public int EntityId
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Reply echoing AccountId and EntityId, with Groups as a single string rather than a
    /// collection.
    /// </summary>
    [Serializable]
    public class csDBUpdateResponse
    {
        public csDBUpdateResponse()
        {

        }

        public int AccountId
        {
            get;
            set;
        }

        public int EntityId
        {
            get;
            set;
        }

        public string Groups
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Notification of a call offered to a group. The constructor sets strings to empty, call ids
    /// to -1 and both times to now. DBCallID is not set and stays null.
    /// </summary>
    [Serializable]
    public class csGroupCallNotify : IDisposable
    {

        public csGroupCallNotify()
        {
            PhoneExtension = string.Empty;
            AgentExtension = string.Empty;
                    GroupNumber = string.Empty;
                    CallerNumber = string.Empty;
                    CallTime = DateTime.Now;
                    RemoteID = string.Empty;
                    CallID = -1;
                    AgentCallID = -1;
                    LastDivertTo = string.Empty;
                    CSTACallID = string.Empty;
                    SipProfileNumber = string.Empty;
                    GroupName = string.Empty;
                    CCDAgent = string.Empty;
                    PilotCallTime = DateTime.Now;

        }
        /// <summary>
        /// Clears the contact list and drops it; a repeated call is absorbed by the empty catch.
        /// </summary>
        public void Dispose()
        {
            try
            {
                ListContacts.Clear();
                ListContacts = null;
            }
            catch (Exception e)
            {
            }
        }

        public string AgentExtension
        {
            get;
            set;
        }

        public string PhoneExtension
        {
            get;
            set;
        }

        public string GroupNumber
        {
            get;
            set;
        }

        public string SipProfileNumber
        {
            get;
            set;
        }

        public string LastDivertTo
        {
            get;
            set;
        }

        public string GroupName
        {
            get;
            set;
        }
        public string CallerNumber
        {
            get;
            set;
        }
        public DateTime CallTime
        {
            get;
            set;
        }
        public string RemoteID
        {
            get;
            set;
        }
        public Int32 CallID
        {
            get;
            set;
        }

        public Int32 AgentCallID
        {
            get;
            set;
        }

        public string CCDAgent
        {
            get;
            set;
        }

        public List<ContactInfo> ListContacts = new List<ContactInfo>();

        public DateTime PilotCallTime
        {
            get;
            set;
        }

        public string CSTACallID
        {
            get;
            set;
        }

        public string DBCallID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Call record with extension, call id, closed flag and request times. Without arguments the
    /// ids are -1 and both times are now.
    /// </summary>
    [Serializable]
    public class csVBCall
    {
        public csVBCall()
        {
            CallBackSessionId = -1;
            Extension = string.Empty;
            CallID = -1;
            IsCallClosed = false;
            CallTime = DateTime.Now;
            LastRequestTime = DateTime.Now;
        }

        /// <summary>
        /// Parses the extension and call id out of an underscore-separated database id. Any failure
        /// is swallowed, leaving the defaults set just before the split.
        /// </summary>
        public csVBCall(string dbid)
        {
            try
            {
                CallBackSessionId = -1;
                DBCallID = dbid;
                PhoneExtension = string.Empty;
                Extension = string.Empty;
                CallID = -1;
                IsCallClosed = false;
                CallTime = DateTime.Now;
                LastRequestTime = DateTime.Now;

                // For "a_b_c_201_57", h[3] gives Extension "201" and h[4] gives CallID 57. With
                // fewer than five parts IndexOutOfRange is caught and both defaults remain. If
                // only h[4] is not numeric, Extension is already set while CallID stays -1. A null
                // dbid leaves DBCallID null.
                string[] h = dbid.Split('_');
                Extension = h[3].Trim();
                CallID = Convert.ToInt32(h[4].Trim());
            }
            catch (Exception e)
            {
            }
        }

        public string Extension
        {
            get;
            set;
        }

        public string PhoneExtension
        {
            get;
            set;
        }

        public string DBCallID
        {
            get;
            set;
        }

        public int CallID
        {
            get;
            set;
        }


        public bool IsCallClosed
        {
            get;
            set;
        }

        public Int32 CallBackSessionId
        {
            get;
            set;
        }

        public DateTime CallTime
        {
            get;
            set;
        }

        public DateTime LastRequestTime
        {
            get;
            set;
        }


    }


    /// <summary>
    /// Redirect notification for a call. GroupNumber and CampaignDBCallID start null, and NumberID,
    /// ScheduleID and NodeId start at 0.
    /// </summary>
    [Serializable]
    public class csRedirectCallNotify
    {

       public CallTypes CallType=CallTypes.Inbound;

       public csRedirectCallNotify()
        {
            CallerNumber = string.Empty;
            CallTime = DateTime.Now;
            SIPCallID = -1;
            CSTACallID = string.Empty;
            DivertToNumber = string.Empty;
            // Starts 2500 milliseconds in the past, so code measuring time since the last divert
            // sees at least 2.5 seconds right after construction.
            LastDivertTime = DateTime.Now.AddMilliseconds(-2500);
            SecondSipID = -1;
            CallType = CallTypes.Inbound;
        }
        public string GroupNumber
        {
            get;
            set;
        }
        public string CallerNumber
        {
            get;
            set;
        }

        public string DivertToNumber
        {
            get;
            set;
        }
        public DateTime CallTime
        {
            get;
            set;
        }
        public int SIPCallID
        {
            get;
            set;
        }

        public DateTime LastDivertTime
        {
            get;
            set;
        }

        public string CSTACallID
        {
            get;
            set;
        }

        public string CampaignDBCallID
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at -1 like SIPCallID, so -1 reads as "no second call" for both.
        /// </summary>
        public int SecondSipID
        {
            get;
            set;
        }

        public int NumberID
        {
            get;
            set;
        }

        public int ScheduleID
        {
            get;
            set;
        }

        public int NodeId
        {
            get;
            set;
        }
    }
}
