/*
 * Static helpers for the agent tab. They turn an agent state into display text, pull one statistic
 * out of a group and parse it to a number, and build a call-control message from an agent status.
 * They also copy agent status and group records into new objects and turn millisecond timestamps
 * into local time. No state is shared; each helper wraps its work in a try/catch that logs to
 * Log4Net and returns a default value instead of throwing. Get_AgentStatus_Copy uses
 * Get_AssociatedGroups_Copy for the group list, so both copy paths build new csAgentGroupInfo
 * objects from the same ten constructor arguments.
 */
using JsonMessages;
using LogApp;
using System;
using System.Linq;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class vACDConstants
    {
        /// <summary>
        /// Maps an AgentStatuses value to the text shown for the agent, one branch at a time.
        /// Several states share a text: for example, both Available and AcwOutCallInbound give
        /// "Available". Any state not named below falls to "Occupied". CurrentState is the
        /// fallback, returned only if an exception is logged before a branch assigns.
        /// </summary>
        public static string GetAgentState(AgentStatuses IncommingState, string CurrentState)
        {
            string RetValue = CurrentState;
            try
            {
                // The enum's default value is tested first and gets its own "Logged out" text,
                // while the LoggedOut member falls into the next branch and reads "Unavailable".
                if (IncommingState == default(AgentStatuses))
                {
                    RetValue = "Logged out";
                }
                else if (IncommingState == AgentStatuses.LoggedOut || IncommingState == AgentStatuses.UnAvailable)
                {
                    RetValue = "Unavailable";
                }
                else if (IncommingState == AgentStatuses.Available || IncommingState == AgentStatuses.AcwOutCallInbound)
                {
                    RetValue = "Available";
                }
                else if (IncommingState == AgentStatuses.Ringing)
                {
                    RetValue = "Ringing In (ACD)";
                }
                else if (IncommingState == AgentStatuses.Interacting)
                {
                    RetValue = "Connected (ACD)";
                }
                else if (IncommingState == AgentStatuses.RingingCallBack)
                {
                    RetValue = "Ringing Callback";
                }
                else if (IncommingState == AgentStatuses.InteractingCallback)
                {
                    RetValue = "Connected Callback";
                }
                else if (IncommingState == AgentStatuses.RingingScheduled)
                {
                    RetValue = "Ringing Scheduled";
                }
                else if (IncommingState == AgentStatuses.InteractingScheduled)
                {
                    RetValue = "Connected Scheduled";
                }
                else if (IncommingState == AgentStatuses.RingingContact)
                {
                    RetValue = "Ringing Contact";
                }
                else if (IncommingState == AgentStatuses.InteractingContact)
                {
                    RetValue = "Connected Contact";
                }
                else if (IncommingState == AgentStatuses.RingingAbandoned)
                {
                    RetValue = "Ringing Abandoned";
                }
                else if (IncommingState == AgentStatuses.InteractingAbandoned)
                {
                    RetValue = "Connected Abandoned";
                }
                else if (IncommingState == AgentStatuses.AcwAfterCallInbound)
                {
                    RetValue = "Wrap-up";
                }
                else if (IncommingState == AgentStatuses.RingingPrivate)
                {
                    RetValue = "Ringing In (Private)";
                }
                else if (IncommingState == AgentStatuses.TalkingOutbound)
                {
                    // TalkingOutbound is still shown as ringing out; only Talking and
                    // TalkingOutboundMe, tested next, read as connected.
                    RetValue = "Ringing Out (Private)";
                }
                else if (IncommingState == AgentStatuses.Talking || IncommingState == AgentStatuses.TalkingOutboundMe)
                {
                    RetValue = "Connected (Private)";
                }
                else if (IncommingState == AgentStatuses.OffHook)
                {
                    RetValue = "Off Hook";
                }
                else if (IncommingState == AgentStatuses.OnHeldPrivate || IncommingState == AgentStatuses.OnHeld)
                {
                    RetValue = "Held";
                }
                else if (IncommingState == AgentStatuses.OnHeldCallback)
                {
                    RetValue = "Held Callback";
                }
                else if (IncommingState == AgentStatuses.OnHeldOutbound)
                {
                    RetValue = "Held Outbound";
                }
                else
                {
                    // Every state without its own branch lands here, so a newly added enum member
                    // shows as "Occupied" until a branch is written for it.
                    RetValue = "Occupied";
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return RetValue;
        }
        /// <summary>
        /// Returns the value of the first stat in the group whose StatId equals Stat_ID, using an
        /// ordinal, case-sensitive match. A blank value gives "0". If no stat matches, indexing the
        /// empty list throws, the exception is logged and "0" is still returned; a null group or
        /// stat list ends the same way.
        /// </summary>
        public static string GetStatValue(string Stat_ID, GroupItem group_selected)
        {
            string StatValue = "0";
            try
            {
                StatItem statItem = group_selected.ListStats.Where(stat_temp => stat_temp.StatId.Equals(Stat_ID)).ToList()[0];
                if (!string.IsNullOrWhiteSpace(statItem.StatValue))
                {
                    StatValue = statItem.StatValue;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return StatValue;
        }
        /// <summary>
        /// Trims the text, then parses it with TryParse, which sets the result to 0 on any failure.
        /// So " 42 " gives 42, while "4.5", "abc", null or a number beyond the Int32 range all give
        /// 0 without throwing.
        /// </summary>
        public static int GetStat_Int(string StatValue)
        {
            int value_int = 0;
            try
            {
                if (!string.IsNullOrWhiteSpace(StatValue))
                {
                    StatValue = StatValue.Trim();
                }

                int number;
                Int32.TryParse(StatValue, out number);
                value_int = number;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return value_int;
        }
        /// <summary>
        /// Builds the message from the agent extension, phone extension, CSTA call id and other
        /// party, in that order. If reading agentStatus throws, for example when it is null, the
        /// parameterless message created first is returned.
        /// </summary>
        public static csCallControlMsg Get_CallControlMsg(AgentStatus agentStatus)
        {
            csCallControlMsg csCallControlMsg = new csCallControlMsg();
            try
            {
                csCallControlMsg = new csCallControlMsg(agentStatus.AgentExtension, agentStatus.PhoneExtension, agentStatus.CSTACallID, agentStatus.OtherParty);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return csCallControlMsg;
        }
        /// <summary>
        /// Builds a new AgentStatus by assigning each listed property from NewStatus.
        /// AssociatedGroups is rebuilt from new group objects rather than assigned. A property
        /// added to AgentStatus is not carried over unless it is assigned here. If NewStatus is
        /// null the first read throws and an empty AgentStatus is returned.
        /// </summary>
        public static AgentStatus Get_AgentStatus_Copy(AgentStatus NewStatus)
        {
            AgentStatus agentStatus = new AgentStatus();
            try
            {
                agentStatus = new AgentStatus();
                agentStatus.LoggedinTime = NewStatus.LoggedinTime;
                agentStatus.LastStateTime = NewStatus.LastStateTime;
                agentStatus.AcdBusyStartTime = NewStatus.AcdBusyStartTime;
                agentStatus.PhoneExtension = NewStatus.PhoneExtension;
                agentStatus.CSTACallID = NewStatus.CSTACallID;
                agentStatus.CallerNumber = NewStatus.CallerNumber;
                agentStatus.LastGroupName = NewStatus.LastGroupName;
                agentStatus.CallType = NewStatus.CallType;
                agentStatus.OtherParty = NewStatus.OtherParty;
                agentStatus.Direction = NewStatus.Direction;
                agentStatus.LogoutRinging = NewStatus.LogoutRinging;
                agentStatus.LastGroupNumber = NewStatus.LastGroupNumber;
                agentStatus.AgentExtension = NewStatus.AgentExtension;
                agentStatus.AgentState = NewStatus.AgentState;
                agentStatus.RemoteID = NewStatus.RemoteID;
                agentStatus.UnAvailibilityReason = NewStatus.UnAvailibilityReason;
                agentStatus.AutoAnswer = NewStatus.AutoAnswer;
                agentStatus.IsAvailable = NewStatus.IsAvailable;
                agentStatus.AvailibilityTime = NewStatus.AvailibilityTime;
                agentStatus.RaiseHand = NewStatus.RaiseHand;
                agentStatus.RaiseHandTime = NewStatus.RaiseHandTime;
                agentStatus.IsLoggedin = NewStatus.IsLoggedin;
                agentStatus.Name = NewStatus.Name;
                agentStatus.Gender = NewStatus.Gender;
                agentStatus.Email = NewStatus.Email;
                agentStatus.ImagePath = NewStatus.ImagePath;
                agentStatus.Error = NewStatus.Error;
                agentStatus.AssociatedGroups = new System.Collections.ObjectModel.Collection<csAgentGroupInfo>();
                agentStatus.WrapUp_Remaining = NewStatus.WrapUp_Remaining;
                agentStatus.AgentType = NewStatus.AgentType;
                agentStatus.CanSetGroups = NewStatus.CanSetGroups;
                // The list copy always returns a collection, empty when the source is null, so
                // this step does not throw and the copy never holds a null group list.
                agentStatus.AssociatedGroups = new System.Collections.ObjectModel.Collection<csAgentGroupInfo>(Get_AssociatedGroups_Copy(NewStatus.AssociatedGroups));
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return agentStatus;
        }
        /// <summary>
        /// Copies each group into a new csAgentGroupInfo through its ten-argument constructor and
        /// keeps the source order. A null source makes the foreach throw and yields an empty
        /// collection. An exception partway through yields only the groups copied before it.
        /// </summary>
        public static System.Collections.ObjectModel.Collection<csAgentGroupInfo> Get_AssociatedGroups_Copy(System.Collections.ObjectModel.Collection<csAgentGroupInfo> groupInfos)
        {
            System.Collections.ObjectModel.Collection<csAgentGroupInfo> groupInfosTempCopy = new System.Collections.ObjectModel.Collection<csAgentGroupInfo>();
            try
            {
                foreach (csAgentGroupInfo groupInfo in groupInfos)
                {
                    csAgentGroupInfo newGroupInfo = new csAgentGroupInfo(groupInfo.Name, groupInfo.GroupNumber, groupInfo.SkillLevel, groupInfo.IsAvailable, groupInfo.Color, groupInfo.QueueAbr, groupInfo.AgentId, groupInfo.QueueId, groupInfo.QueueType, groupInfo.RoutingMethod);
                    groupInfosTempCopy.Add(newGroupInfo);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return groupInfosTempCopy;
        }
        /// <summary>
        /// Single-group form of the list copy. Unlike the list copy, it returns null when the
        /// source is null or the constructor throws, so callers must check the result.
        /// </summary>
        public static csAgentGroupInfo Get_AssociatedGroup_Copy(csAgentGroupInfo groupInfo)
        {
            csAgentGroupInfo newGroupInfo = null;
            try
            {
                newGroupInfo = new csAgentGroupInfo(groupInfo.Name, groupInfo.GroupNumber, groupInfo.SkillLevel, groupInfo.IsAvailable, groupInfo.Color, groupInfo.QueueAbr, groupInfo.AgentId, groupInfo.QueueId, groupInfo.QueueType, groupInfo.RoutingMethod);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return newGroupInfo;
        }
             
        /// <summary>
        /// Treats LongValue as milliseconds since the Unix epoch in UTC and returns local time. For
        /// example, 86,400,000 is one day after the epoch, shown in the machine's time zone. A
        /// value beyond DateTime's range makes AddMilliseconds throw, and the epoch is then
        /// returned still marked as UTC.
        /// </summary>
        public static DateTime GetDateTimeFromLong(long LongValue)
        {
            DateTime dtResult = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            try
            {
                Int64 retval = LongValue;
                var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                dtResult= dt.AddMilliseconds(retval).ToLocalTime();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return dtResult;
        }
    }
}
