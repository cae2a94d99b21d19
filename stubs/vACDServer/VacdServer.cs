/*
 * Stand-in for the contact-centre (vACD) server. The real server cannot be had here (it runs the
 * phones of other machines), so this plain stand-in takes its place: a Rainbow peer of stubs/Rainbow
 * (RainbowStandIn.Peers) signed in as the account that owns the agents' channels vACD_<AgentID>.
 * It reads "#AGENT#" envelopes (JsonMessages.csJsonObject) arriving as acknowledged messages or
 * channel posts and answers with "#SERVER#" envelopes by the same path, from its own state: agents,
 * queues, unavailability reasons, outcomes, statistics and contacts from its data file (vacd.json).
 * Tests drive queue calls through RingCall / ConnectCall / HangUp and read the server's view of an
 * agent through Agent(id). WrapUpSeconds may be shortened for tests.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using JsonMessages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RainbowStandIn;
using vCOMConfig;

namespace vACDServer
{
    /// <summary>One agent as the server sees it.</summary>
    public class VacdAgent
    {
        public string AgentID, Password, Extension, Phone, Name, Gender;
        public AgentTypes AgentType;
        public bool CanSetGroups;
        public Collection<csAgentGroupInfo> Groups = new Collection<csAgentGroupInfo>();

        public bool IsLoggedIn, IsAvailable, RaiseHand, AutoAnswer;
        public string Reason = string.Empty;
        public AgentStatuses State = AgentStatuses.Offline;
        /// <summary>Device the agent logged in with: its phone, or the number given for "other".</summary>
        public string PhoneExtension = string.Empty, NomadicExtension = string.Empty;
        public VacdCall Call;
        public DateTime WrapUpEnds;
        public csSetOutcomeRequest LastOutcome;
        public bool IsRecording, IsRecordingPaused;
        public bool ListensToAgents;
        public DateTime LoginTime, StateTime, AvailabilityTime, RaiseHandTime, BusyStartTime;

        /// <summary>Bare JID the agent's Rainbow session speaks from, and the channel id when it posts.</summary>
        public string Jid, ChannelId;
        internal Timer WrapUpTimer;

        public int WrapUpRemaining
        {
            get { return State == AgentStatuses.AcwAfterCallInbound ? Math.Max(0, (int)Math.Ceiling((WrapUpEnds - DateTime.Now).TotalSeconds)) : 0; }
        }
    }

    /// <summary>The queue call placed on an agent.</summary>
    public class VacdCall
    {
        public int CallID;
        public string QueueNumber, QueueName, CallerNumber, CSTACallID, DBCallID;
        public DateTime CallTime = DateTime.Now;
        public bool Connected;
        public List<ContactInfo> Contacts = new List<ContactInfo>();
    }

    /// <summary>One envelope received from or sent to an agent.</summary>
    public class VacdMessage
    {
        public string AgentID, Type, Value;
        public DateTime Time = DateTime.Now;
    }

    public class VacdServer : IDisposable
    {
        public string Login, ServerVersion;
        public int AccountID, AutoResumeInterval;
        public bool AgentWallboardLicensed, vRecordEnabled;
        /// <summary>Wrap-up time given after a connected call ends (seconds); tests may shorten it.</summary>
        public int WrapUpSeconds;
        public SettingsACD Settings = new SettingsACD();
        public List<VacdAgent> Agents = new List<VacdAgent>();
        public List<csAgentGroupInfo> Queues = new List<csAgentGroupInfo>();
        /// <summary>Per queue number: statistic id to value (ids 1, 2, 3, 4, 9; 10 to 12 are counted).</summary>
        public Dictionary<string, Dictionary<string, string>> Stats = new Dictionary<string, Dictionary<string, string>>();
        public List<ContactInfo> Contacts = new List<ContactInfo>();
        public List<VacdMessage> Received = new List<VacdMessage>();
        public List<VacdMessage> Sent = new List<VacdMessage>();

        private readonly object sync = new object();
        private readonly BlockingCollection<Action> outbox = new BlockingCollection<Action>();
        private string lastText = string.Empty;
        private DateTime lastTextTime;
        private int nextCallID = 1000;

        public VacdServer() : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vacd.json"))
        {
        }

        public VacdServer(string dataFile)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            JToken server = data["server"];
            Login = (string)server["login"];
            ServerVersion = (string)server["version"];
            AccountID = (int)server["accountId"];
            AgentWallboardLicensed = (bool)server["agentWallboardLicensed"];
            vRecordEnabled = (bool)server["vRecordEnabled"];
            WrapUpSeconds = (int)server["wrapUpSeconds"];
            AutoResumeInterval = (int)server["autoResumeInterval"];

            foreach (JToken q in data["queues"])
            {
                Queues.Add(new csAgentGroupInfo((string)q["name"], (string)q["number"], 0, false, (string)q["color"], (string)q["abr"], 0, (int)q["id"],
                    (QueueTypes)Enum.Parse(typeof(QueueTypes), (string)q["type"]), (RoutingMethods)Enum.Parse(typeof(RoutingMethods), (string)q["routing"])));
            }

            int agentNumber = 0;
            foreach (JToken a in data["agents"])
            {
                VacdAgent agent = new VacdAgent()
                {
                    AgentID = (string)a["agentId"], Password = (string)a["password"], Extension = (string)a["extension"], Phone = (string)a["phone"],
                    Name = (string)a["name"], Gender = (string)a["gender"], CanSetGroups = (bool)a["canSetGroups"],
                    AgentType = (AgentTypes)Enum.Parse(typeof(AgentTypes), (string)a["agentType"])
                };
                agentNumber++;
                foreach (JToken m in a["queues"])
                {
                    csAgentGroupInfo q = Queues.First(x => x.GroupNumber == (string)m["number"]);
                    agent.Groups.Add(new csAgentGroupInfo(q.Name, q.GroupNumber, (int)m["skill"], (bool)m["available"], q.Color, q.QueueAbr, agentNumber, q.QueueId, q.QueueType, q.RoutingMethod));
                }
                Agents.Add(agent);
            }

            JToken outcomes = data["outcomes"];
            Settings.AbsenseReasons = new ArrayList(data["reasons"].Select(x => (string)x).ToList());
            Settings.PrimaryOutcomeEnable = (bool)outcomes["enabled"];
            Settings.SecondaryOutcomeEnable = (bool)outcomes["secondaryEnabled"];
            Settings.PrimaryOutcomeTitle = (string)outcomes["primaryTitle"];
            Settings.SecondaryOutcomeTitle = (string)outcomes["secondaryTitle"];
            foreach (JToken p in outcomes["primary"])
            {
                csPrimaryOutcomeData primary = new csPrimaryOutcomeData() { Id = (int)p["id"], Code = (string)p["code"], Title = (string)p["title"] };
                foreach (JToken s in p["secondary"])
                {
                    primary.SecondaryOutComes.Add(new csSecondaryOutcomeData() { Id = (int)s["id"], Code = (string)s["code"], Title = (string)s["title"] });
                }
                Settings.PrimaryOutComes.Add(primary);
            }

            foreach (JProperty queue in ((JObject)data["stats"]).Properties())
            {
                Stats[queue.Name] = ((JObject)queue.Value).Properties().ToDictionary(x => x.Name, x => (string)x.Value);
            }

            foreach (JToken c in data["contacts"])
            {
                Contacts.Add(new ContactInfo((int)c["id"], (string)c["firstName"], (string)c["lastName"], (string)c["company"], (string)c["work"], (string)c["home"], (string)c["mobile"]));
            }
        }

        /// <summary>Signs in as the server's Rainbow account and starts the sender.</summary>
        public void Start()
        {
            Thread sender = new Thread(() =>
            {
                foreach (Action send in outbox.GetConsumingEnumerable())
                {
                    try { send(); }
                    catch (Exception) { }
                }
            }) { IsBackground = true, Name = "vACD stand-in sender" };
            sender.Start();
            Peers.Register(Login, OnMessage);
        }

        public void Dispose()
        {
            Peers.Unregister(Login);
            lock (sync)
            {
                outbox.CompleteAdding();
                foreach (VacdAgent agent in Agents)
                {
                    agent.WrapUpTimer?.Dispose();
                }
            }
        }

        public VacdAgent Agent(string agentId)
        {
            return Agents.FirstOrDefault(x => x.AgentID == agentId);
        }

        /// <summary>The AGENT_STATE value the server would send for this agent now.</summary>
        public AgentStatus StatusOf(string agentId)
        {
            lock (sync)
            {
                return BuildStatus(Agent(agentId));
            }
        }

        #region Queue calls driven by tests

        /// <summary>
        /// Offers a call from callerNumber in queue queueNumber to a logged-in agent: AGENT_STATE
        /// (Ringing), then GROUPCALL_NOTIFY with the contacts known for the number, then
        /// TELEPHONY_EVENT. Returns the call id.
        /// </summary>
        public int RingCall(string agentId, string queueNumber, string callerNumber)
        {
            lock (sync)
            {
                VacdAgent agent = LoggedInAgent(agentId);
                csAgentGroupInfo queue = Queues.First(x => x.GroupNumber == queueNumber);
                int id = ++nextCallID;
                agent.Call = new VacdCall()
                {
                    CallID = id, QueueNumber = queue.GroupNumber, QueueName = queue.Name, CallerNumber = callerNumber,
                    CSTACallID = "csta-" + id, DBCallID = "db-" + id,
                    Contacts = Contacts.Where(c => c.PhoneWork == callerNumber || c.PhoneHome == callerNumber || c.PhoneMobile == callerNumber).ToList()
                };
                Stats[queue.GroupNumber]["1"] = (int.Parse(Stats[queue.GroupNumber]["1"]) + 1).ToString();
                agent.WrapUpTimer?.Dispose();
                agent.BusyStartTime = DateTime.Now;
                SetState(agent, AgentStatuses.Ringing);
                Send(agent, "GROUPCALL_NOTIFY", BuildNotify(agent));
                SendTelephony(agent, CSTAAgentStates.Ringing);
                return id;
            }
        }

        /// <summary>The agent answers: AGENT_STATE (Interacting), SCREENCALL_NOTIFY, TELEPHONY_EVENT, and a started recording (vRECORDING_INFO) when vRecord is on.</summary>
        public void ConnectCall(string agentId)
        {
            lock (sync)
            {
                VacdAgent agent = LoggedInAgent(agentId, true);
                agent.Call.Connected = true;
                SetState(agent, AgentStatuses.Interacting);
                Send(agent, "SCREENCALL_NOTIFY", BuildNotify(agent));
                SendTelephony(agent, CSTAAgentStates.Established);
                if (vRecordEnabled)
                {
                    agent.IsRecording = true;
                    agent.IsRecordingPaused = false;
                    SendRecording(agent, RECORDING_STATUS.RECORDING_STATUS_STARTED);
                }
            }
        }

        /// <summary>
        /// The call ends. A connected call goes to wrap-up (AGENT_STATE with WrapUp_Remaining =
        /// WrapUpSeconds) and to idle when that time runs out or the agent ends it; a call that only
        /// rang counts as abandoned and the agent goes idle at once.
        /// </summary>
        public void HangUp(string agentId)
        {
            lock (sync)
            {
                VacdAgent agent = LoggedInAgent(agentId, true);
                SendTelephony(agent, CSTAAgentStates.Held);
                if (agent.IsRecording)
                {
                    agent.IsRecording = false;
                    agent.IsRecordingPaused = false;
                    SendRecording(agent, RECORDING_STATUS.RECORDING_STATUS_IDLE);
                }
                if (!agent.Call.Connected)
                {
                    Stats[agent.Call.QueueNumber]["4"] = (int.Parse(Stats[agent.Call.QueueNumber]["4"]) + 1).ToString();
                    GoIdle(agent);
                    return;
                }
                agent.WrapUpEnds = DateTime.Now.AddSeconds(WrapUpSeconds);
                int callId = agent.Call.CallID;
                agent.WrapUpTimer = new Timer(x => WrapUpElapsed(agent, callId), null, WrapUpSeconds * 1000, Timeout.Infinite);
                SetState(agent, AgentStatuses.AcwAfterCallInbound);
            }
        }

        /// <summary>Sends a TELEPHONY_EVENT for a call from callerNumber (e.g. a private call while unavailable, for the CRM).</summary>
        public void SendTelephonyEvent(string agentId, string callerNumber, CSTAAgentStates state)
        {
            lock (sync)
            {
                VacdAgent agent = LoggedInAgent(agentId);
                Send(agent, "TELEPHONY_EVENT", BuildTelephony(agent, callerNumber, "csta-p-" + callerNumber, state));
            }
        }

        private void WrapUpElapsed(VacdAgent agent, int callId)
        {
            lock (sync)
            {
                if (agent.IsLoggedIn && agent.State == AgentStatuses.AcwAfterCallInbound && agent.Call != null && agent.Call.CallID == callId)
                {
                    GoIdle(agent);
                }
            }
        }

        #endregion

        #region Messages from agents

        private string OnMessage(string fromJid, string text, string channelId)
        {
            string bareJid = fromJid.Split('/')[0];
            lock (sync)
            {
                // The client sends its first message to every server resource and may send it
                // again as a channel post: the same text twice within a few seconds is one request.
                bool repeated = bareJid + text == lastText && DateTime.Now.Subtract(lastTextTime).TotalSeconds < 10;
                lastText = bareJid + text;
                lastTextTime = DateTime.Now;
                if (text.StartsWith("#AGENT#") && !repeated)
                {
                    try
                    {
                        JObject envelope = JObject.Parse(text.Substring("#AGENT#".Length));
                        Process(bareJid, channelId, (string)envelope["Type"], envelope["Value"]);
                    }
                    catch (Exception) { }
                }
            }
            // Acknowledged messages are answered with their own content; posts get no answer.
            return channelId == null ? text : null;
        }

        private void Process(string jid, string channelId, string type, JToken value)
        {
            VacdAgent agent = Agents.FirstOrDefault(x => x.IsLoggedIn && x.Jid == jid);
            if (type == nameof(JsonRequests.LOGIN_REQUEST))
            {
                agent = Agent(((string)value["Username"] ?? string.Empty).Trim());
            }
            Received.Add(new VacdMessage() { AgentID = agent?.AgentID, Type = type, Value = value?.ToString(Formatting.None) });
            if (agent == null)
            {
                if (type == nameof(JsonRequests.LOGIN_REQUEST))
                {
                    Reply(jid, channelId, "LOGIN_RESPONSE", new Login_Response_Agent(-1, string.Empty, false, "INVALID_AGENT") { AgentExtension = string.Empty, PhoneExtension = string.Empty, RemoteID = string.Empty, OtherExtension = string.Empty });
                }
                return;
            }
            if (type != nameof(JsonRequests.LOGIN_REQUEST) && !agent.IsLoggedIn)
            {
                return;
            }
            // Answers follow the path the agent used last: acknowledged messages or channel posts.
            agent.ChannelId = channelId;

            switch (type)
            {
                case nameof(JsonRequests.LOGIN_REQUEST):
                    OnLogin(agent, jid, channelId, value.ToObject<Login_Request>());
                    break;
                case nameof(JsonRequests.AUTOANSWER_REQUEST):
                    agent.AutoAnswer = (bool)value["AutoAnswer"];
                    break;
                case nameof(JsonRequests.SET_AVAILABILITY):
                    {
                        AgentStatusRequest request = value.ToObject<AgentStatusRequest>();
                        agent.IsAvailable = request.IsAvailable;
                        agent.Reason = request.IsAvailable ? string.Empty : (request.UnAvailibilityReason ?? string.Empty);
                        agent.AvailabilityTime = DateTime.Now;
                        // During a call the change waits for the end of the call; in wrap-up it ends the wrap-up.
                        if (agent.Call == null || agent.State == AgentStatuses.AcwAfterCallInbound)
                        {
                            GoIdle(agent);
                        }
                        else
                        {
                            SendAgentState(agent);
                        }
                    }
                    break;
                case nameof(JsonRequests.RAISEHAND_REQUEST):
                    agent.RaiseHand = (bool)value["RaiseHand"];
                    agent.RaiseHandTime = DateTime.Now;
                    SendAgentState(agent);
                    break;
                case nameof(JsonRequests.SET_AGENT_QUEUES_AVAILABILITY):
                    if (agent.CanSetGroups)
                    {
                        foreach (csAgentGroupInfo group in value.ToObject<csSetAgentQueueAvailability>().Groups)
                        {
                            csAgentGroupInfo mine = agent.Groups.FirstOrDefault(x => x.QueueId == group.QueueId || x.GroupNumber == group.GroupNumber);
                            if (mine != null)
                            {
                                mine.IsAvailable = group.IsAvailable;
                            }
                        }
                    }
                    SendAgentState(agent);
                    Changed();
                    break;
                case nameof(JsonRequests.ENDWRAPUPTIME_REQUEST):
                    if (agent.State == AgentStatuses.AcwAfterCallInbound)
                    {
                        GoIdle(agent);
                    }
                    break;
                case nameof(JsonRequests.SET_OUTCOME_REQUEST):
                    agent.LastOutcome = value.ToObject<csSetOutcomeRequest>();
                    break;
                case nameof(JsonRequests.vRECORD_ROD_ACTION):
                    {
                        csRODAction action = value.ToObject<csRODAction>();
                        if (agent.IsRecording && agent.Call != null && action.CallID == agent.Call.CSTACallID)
                        {
                            agent.IsRecordingPaused = action.PauseCall;
                            SendRecording(agent, action.PauseCall ? RECORDING_STATUS.RECORDING_STATUS_PAUSED : RECORDING_STATUS.RECORDING_STATUS_STARTED);
                        }
                    }
                    break;
                case nameof(JsonRequests.ALL_AGENTS_START_LISTEN):
                    agent.ListensToAgents = true;
                    Send(agent, "ALL_AGENTS_MINI", BuildMiniList());
                    break;
                case nameof(JsonRequests.ALL_AGENTS_STOP_LISTEN):
                    agent.ListensToAgents = false;
                    break;
                case nameof(JsonRequests.HRT_BEAT):
                    Send(agent, "HRT_BEAT", "vRECORD:" + vRecordEnabled.ToString().ToLower());
                    break;
                case nameof(JsonRequests.LOGOUT_REQUEST):
                    Send(agent, "LOGOUT_RESPONSE", string.Empty);
                    agent.WrapUpTimer?.Dispose();
                    agent.IsLoggedIn = false;
                    agent.ListensToAgents = false;
                    agent.Call = null;
                    agent.IsRecording = agent.IsRecordingPaused = agent.RaiseHand = agent.IsAvailable = false;
                    agent.State = AgentStatuses.Offline;
                    agent.StateTime = DateTime.Now;
                    Changed();
                    break;
            }
        }

        private void OnLogin(VacdAgent agent, string jid, string channelId, Login_Request request)
        {
            if (agent.Password != request.Password)
            {
                Reply(jid, channelId, "LOGIN_RESPONSE", new Login_Response_Agent(-1, agent.Extension, false, "LOGIN_FAILED_CREDENTIAL") { PhoneExtension = string.Empty, RemoteID = string.Empty, OtherExtension = string.Empty });
                return;
            }
            agent.WrapUpTimer?.Dispose();
            agent.Jid = jid;
            agent.ChannelId = channelId;
            agent.IsLoggedIn = true;
            agent.Call = null;
            agent.IsRecording = agent.IsRecordingPaused = agent.RaiseHand = agent.IsAvailable = false;
            agent.Reason = string.Empty;
            agent.LoginTime = agent.StateTime = agent.AvailabilityTime = agent.RaiseHandTime = agent.BusyStartTime = DateTime.Now;
            // "office" and "nomadic" keep the agent's own phone; any other value is the number to use.
            bool other = request.PhoneExtension != "office" && request.PhoneExtension != "nomadic" && !string.IsNullOrWhiteSpace(request.PhoneExtension);
            agent.PhoneExtension = other ? request.PhoneExtension : agent.Phone;
            agent.NomadicExtension = other ? request.PhoneExtension : string.Empty;
            agent.State = AgentStatuses.UnAvailable;

            Login_Response_Agent response = new Login_Response_Agent(AccountID, agent.Extension, true, string.Empty)
            {
                ServerVersion = ServerVersion,
                PhoneExtension = agent.PhoneExtension,
                RemoteID = string.Empty,
                IsvRECORDEnable = vRecordEnabled,
                SettingsACD = Settings,
                AgentStatus = BuildStatus(agent),
                IsAgentWallboardEnable = AgentWallboardLicensed,
                IsAgentWallboardLicensed = AgentWallboardLicensed,
                LoggedInRequestStation = LoggedStationTypes.DOCK,
                OtherExtension = string.Empty
            };
            Send(agent, "LOGIN_RESPONSE", response);
            SendAgentState(agent);
            Changed();
        }

        #endregion

        #region State and messages to agents

        private VacdAgent LoggedInAgent(string agentId, bool withCall = false)
        {
            VacdAgent agent = Agent(agentId);
            if (agent == null || !agent.IsLoggedIn || (withCall && agent.Call == null))
            {
                throw new InvalidOperationException("vACD stand-in: agent " + agentId + (withCall ? " has no call." : " is not logged in."));
            }
            return agent;
        }

        /// <summary>After a call, wrap-up or availability change: Available or UnAvailable (with the reason), no call.</summary>
        private void GoIdle(VacdAgent agent)
        {
            agent.WrapUpTimer?.Dispose();
            agent.Call = null;
            SetState(agent, agent.IsAvailable ? AgentStatuses.Available : AgentStatuses.UnAvailable);
        }

        private void SetState(VacdAgent agent, AgentStatuses state)
        {
            agent.State = state;
            agent.StateTime = DateTime.Now;
            SendAgentState(agent);
            Changed();
        }

        private void SendAgentState(VacdAgent agent)
        {
            Send(agent, "AGENT_STATE", BuildStatus(agent));
        }

        /// <summary>Statistics to every logged-in agent, the agents list to every listener.</summary>
        private void Changed()
        {
            foreach (VacdAgent agent in Agents.Where(x => x.IsLoggedIn))
            {
                if (AgentWallboardLicensed)
                {
                    Send(agent, "GROUPS_WITH_STATS", BuildStats(agent));
                }
                if (agent.ListensToAgents)
                {
                    Send(agent, "ALL_AGENTS_MINI", BuildMiniList());
                }
            }
        }

        private void SendRecording(VacdAgent agent, RECORDING_STATUS status)
        {
            VacdCall call = agent.Call;
            Send(agent, "vRECORDING_INFO", new csRecordingInfo(status, call.CSTACallID, agent.PhoneExtension, AutoResumeInterval, agent.IsRecordingPaused,
                agent.IsRecording, false, call.DBCallID, "I", call.CallerNumber, call.QueueNumber, false));
        }

        private void SendTelephony(VacdAgent agent, CSTAAgentStates state)
        {
            Send(agent, "TELEPHONY_EVENT", BuildTelephony(agent, agent.Call.CallerNumber, agent.Call.CSTACallID, state));
        }

        private csTelephonyEvent BuildTelephony(VacdAgent agent, string callerNumber, string cstaCallId, CSTAAgentStates state)
        {
            return new csTelephonyEvent(agent.Extension, agent.Name, agent.Gender, string.Empty, callerNumber, cstaCallId, agent.PhoneExtension, state,
                cstaCallId, string.Empty, agent.Call?.CallID.ToString() ?? string.Empty, agent.Call?.CallerNumber ?? string.Empty, agent.Extension.Length);
        }

        private AgentStatus BuildStatus(VacdAgent agent)
        {
            VacdCall call = agent.Call;
            string other = call?.CallerNumber ?? string.Empty;
            return new AgentStatus()
            {
                Name = agent.Name, Gender = agent.Gender, Email = string.Empty, ImagePath = string.Empty, Error = string.Empty,
                LoggedinTime = EpochMs(agent.LoginTime), IsLoggedin = agent.IsLoggedIn,
                RaiseHandTime = EpochMs(agent.RaiseHandTime), RaiseHand = agent.RaiseHand,
                AvailibilityTime = EpochMs(agent.AvailabilityTime), IsAvailable = agent.IsAvailable,
                UnAvailibilityReason = agent.Reason,
                AssociatedGroups = new Collection<csAgentGroupInfo>(agent.Groups.Select(g => new csAgentGroupInfo(g.Name, g.GroupNumber, g.SkillLevel, g.IsAvailable, g.Color, g.QueueAbr, g.AgentId, g.QueueId, g.QueueType, g.RoutingMethod)).ToList()),
                WrapUp_Remaining = agent.WrapUpRemaining,
                RemoteID = string.Empty, AgentExtension = agent.Extension,
                Direction = call != null ? "I" : string.Empty, OtherParty = other,
                CallType = other.Length > agent.Extension.Length ? "E" : "I",
                LastGroupName = call?.QueueName ?? string.Empty, LastGroupNumber = call?.QueueNumber ?? string.Empty,
                CallerNumber = other, CSTACallID = call?.CSTACallID ?? string.Empty,
                AgentState = agent.State, AutoAnswer = agent.AutoAnswer, LogoutRinging = false,
                PhoneExtension = agent.PhoneExtension,
                AcdBusyStartTime = EpochMs(agent.BusyStartTime), LastStateTime = EpochMs(agent.StateTime),
                AgentType = agent.AgentType, CanSetGroups = agent.CanSetGroups, Departments = new List<Department>(),
                CSTAState = call == null ? CSTAAgentStates.Free : (call.Connected ? CSTAAgentStates.Busy_CONNECTED : CSTAAgentStates.Busy_RINGING_IN),
                PExtension = agent.Phone, NExtension = agent.NomadicExtension
            };
        }

        private csGroupCallNotify BuildNotify(VacdAgent agent)
        {
            VacdCall call = agent.Call;
            return new csGroupCallNotify()
            {
                AgentExtension = agent.Extension, PhoneExtension = agent.PhoneExtension, GroupNumber = call.QueueNumber, GroupName = call.QueueName,
                CallerNumber = call.CallerNumber, CallTime = call.CallTime, PilotCallTime = call.CallTime, CallID = call.CallID, AgentCallID = call.CallID,
                CSTACallID = call.CSTACallID, DBCallID = call.DBCallID, SipProfileNumber = call.QueueNumber, ListContacts = call.Contacts
            };
        }

        private List<GroupItem> BuildStats(VacdAgent agent)
        {
            List<GroupItem> items = new List<GroupItem>();
            foreach (csAgentGroupInfo group in agent.Groups)
            {
                List<VacdAgent> members = Agents.Where(a => a.IsLoggedIn && a.Groups.Any(g => g.GroupNumber == group.GroupNumber)).ToList();
                GroupItem item = new GroupItem(group.QueueId, group.Name) { GroupNumber = group.GroupNumber };
                foreach (KeyValuePair<string, string> stat in Stats[group.GroupNumber])
                {
                    item.ListStats.Add(new StatItem(stat.Key, stat.Value));
                }
                item.ListStats.Add(new StatItem("10", members.Count.ToString()));
                item.ListStats.Add(new StatItem("11", members.Count(a => a.State == AgentStatuses.Available && a.Groups.First(g => g.GroupNumber == group.GroupNumber).IsAvailable).ToString()));
                item.ListStats.Add(new StatItem("12", members.Count(a => a.Call != null).ToString()));
                items.Add(item);
            }
            return items;
        }

        private List<csAgentStateMini> BuildMiniList()
        {
            return Agents.Select(a => new csAgentStateMini(a.Extension, a.RaiseHand, a.Reason, a.IsLoggedIn ? a.State : AgentStatuses.Offline, a.Name, a.Gender, a.Groups,
                a.Call?.CallerNumber ?? string.Empty, a.Call?.QueueNumber ?? string.Empty, a.PhoneExtension, (long)DateTime.Now.Subtract(a.StateTime).TotalSeconds,
                a.Call != null ? "I" : string.Empty)).ToList();
        }

        private static long EpochMs(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        private void Send(VacdAgent agent, string type, object value)
        {
            Reply(agent.Jid, agent.ChannelId, type, value, agent.AgentID);
        }

        /// <summary>Queues one "#SERVER#" envelope: an acknowledged message to the JID, or a post in the channel it came from.</summary>
        private void Reply(string jid, string channelId, string type, object value, string agentId = null)
        {
            csJsonObject envelope = new csJsonObject(type, value);
            string text = "#SERVER#" + JsonConvert.SerializeObject(envelope);
            Sent.Add(new VacdMessage() { AgentID = agentId, Type = type, Value = JsonConvert.SerializeObject(value) });
            string login = Login;
            if (outbox.IsAddingCompleted)
            {
                return;
            }
            outbox.Add(() =>
            {
                if (channelId != null)
                {
                    Peers.PostToChannel(login, channelId, text);
                }
                else
                {
                    Peers.SendTo(login, jid, text, true);
                }
            });
        }

        #endregion
    }
}
