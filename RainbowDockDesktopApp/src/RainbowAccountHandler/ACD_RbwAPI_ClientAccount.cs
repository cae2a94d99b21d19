/*
 * Runs the agent side of a Rainbow session with the queue server. It logs in through a controller
 * object, finds the agent's channel by a name built from the agent ID, takes the channel owner as
 * the server contact, collects that contact's sdk resources, then opens the ACD tab and starts a
 * dequeue thread. Outgoing messages get an #AGENT# prefix and travel as acknowledged direct
 * messages or as channel posts, as isAckMessageCommunication chooses. The first acknowledged
 * message is sent to every candidate resource, and the replies fix the resource and transport for
 * later messages. Incoming #SERVER# messages from either transport go into a static list that one
 * thread drains in order. Most steps run in SDK callbacks or worker threads and share fields
 * without locks; only the queue list is locked.
 */
namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    using RainbowDockDesktopApp.DockClasses;
    using RainbowDockDesktopApp.Lang_Files;
    using RainbowDockDesktopApp.RandomClasses;
    using Rainbow;
    using Rainbow.Events;
    using Rainbow.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;

    using LogApp;

    using JsonMessages;

    /// <summary>
    /// One instance holds one agent login at a time. LoginRainbowAccount and LogoutRainbowAccount
    /// bound a session, and ResetValues clears only part of the state between sessions.
    /// </summary>
    public class ACD_RbwAPI_ClientAccount
    {
        /// <summary>
        /// Milliseconds passed as the timeout of each acknowledged send. LoginRainbowAccount calls
        /// ResetValues, which sets this to 5000 before any send, and Apply_FirstMessage sets 5000
        /// again.
        /// </summary>
        private int AckMessageTimeout = 2000;
        /// <summary>
        /// Chooses the transport in SendMsg_ToACDServer: true for acknowledged direct messages,
        /// false for channel posts. SearchMembers_CallBack sets it false when no server contact or
        /// resource is known, and Timer_FirstMessage sets it from the outcome of the first message.
        /// </summary>
        public bool isAckMessageCommunication = true;
        /// <summary>
        /// Resource of the server contact that acknowledged messages go to and that presence
        /// changes are matched against. GetPresence_ServerContact fills it from presence, and
        /// AckMessageCallBack replaces it with the replying resource during the first message.
        /// ResetValues does not clear it, so a later login can reuse it.
        /// </summary>
        private string ServerContact_Resource_SDK = string.Empty;
        /// <summary>
        /// Second colon-separated part of the channel topic, kept only when it starts with "sdk".
        /// It is added to the candidate resources for the first message and survives ResetValues.
        /// </summary>
        private string ServerContact_Resource_SDK_FromChannelTopic = string.Empty;
        /// <summary>
        /// Makes ApplyServerChannel accept the channel invitation once per login. ResetValues sets
        /// it back to true.
        /// </summary>
        private bool AcceptChannelInvitation = true;

        /// <summary>
        /// Id of the agent's channel. An empty value stops channel posting, and incoming channel
        /// items from any other channel are ignored.
        /// </summary>
        private string ChannelID = string.Empty;

        /// <summary>
        /// Contact of the channel owner, taken to be the queue server. It is not cleared by
        /// ResetValues, so its value from an earlier login can still be used.
        /// </summary>
        private Rainbow.Model.Contact ServerContact = null;
        private Rainbow.Model.Channel ServerChannel = null;

        public string AgentNumber = "";
        public string Username = string.Empty;
        public string Password = string.Empty;


        private string Account_CurrentJid = string.Empty;


        public ACD_RbwAPIController Account;
        public bool is_desk_win_EntryFound = false;


        /// <summary>
        /// Candidate server resources that the first acknowledged message is sent to.
        /// GetPresence_ServerContact replaces it with a fresh copy, and its count sets the wait
        /// budget in Timer_FirstMessage.
        /// </summary>
        private ArrayList PresenceResoureces = new ArrayList();
        /// <summary>
        /// While true, the next acknowledged send starts the broadcast to all resources.
        /// Apply_FirstMessage sets it false and ResetValues sets it true again.
        /// </summary>
        private bool isFirstMessage = true;

        private PhoneNumber phoneNumber_InternalNumber = null;

        /// <summary>
        /// Login to the Rainbow SDK for the specified Rainbow account with given params.
        /// </summary>
        public void LoginRainbowAccount(string Uname, string Pward, string AppID, string AppSecret, string Hostname)
        {
            try
            {
                ResetValues();
                Username = Uname;
                Password = Pward;

                LogApp.Log4Net.WriteLog("Creating new client controller object.", LogApp.LogType.All);
                Account = new ACD_RbwAPIController(Uname, Pward, AppID, AppSecret, Hostname, this);

                Account.IsServer_IsClient = "Client Account";
                Account.LoginRainbow();


            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }


        /// <summary>
        /// Logout from Rainbow SDK for the user.
        /// </summary>
        public void LogoutRainbowAccount()
        {
            try
            {
                // If Account is null, reading isMannualLogout throws and the catch logs it.
                // StopQueue is then not reached, and the dequeue thread keeps its running state.
                ResetValues();
                // The flag is set before Logout is called so the controller already holds it while
                // logging out. The client is disposed and Account dropped, so any later call that
                // uses Account throws inside its own try block.
                Account.isMannualLogout = true;
                Account_CurrentJid = "";
                LogApp.Log4Net.WriteLog(Account.IsServer_IsClient + " : objRainbowApp.Logout Called for MannualLogout [" + Username + "]. ", LogApp.LogType.All);
                Account.objRainbowApp.Logout();
                Account.objRainbowApp.Dispose();

                Account = null;
                StopQueue();

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }


        /// <summary>
        /// Handles the end of SDK initialization. On success it wires the acknowledged-message and
        /// presence handlers and reports a valid agent to the ACD tab. On failure it reports an
        /// invalid agent. Initialize_Apps_Obj runs before RainbowInstantMessaging and objContacts
        /// are used.
        /// </summary>
        public void Rainbow_InitializationPerformed(object sender, EventArgs e)
        {
            try
            {
                if (Account.objRainbowApp.IsInitialized())
                {
                    LogApp.Log4Net.WriteLog("Login process has been performed and the initialization process has been performed correctly.", LogApp.LogType.All);

                    Account.objRainbowApp.Restrictions.SendReadReceipt = true;

                    string RainbowDomain = Account.objRainbowApp.GetDomain();
                    LogApp.Log4Net.WriteLog("Domain:" + RainbowDomain, LogApp.LogType.All);
                    string Hostname = Account.objRainbowApp.GetHostName();
                    LogApp.Log4Net.WriteLog("Hostname:" + Hostname, LogApp.LogType.All);
                    Account.Initialize_Apps_Obj();
                    // Removing the handler before adding it leaves exactly one subscription when
                    // this runs again on the same client. Removing a handler that was never added
                    // does nothing for .NET events, so the catch only guards the call.
                    try
                    {
                        //Handle AckMessage Event
                        Account.RainbowInstantMessaging.AckMessageReceived -= RainbowInstantMessaging_AckMessageReceived;
                    }
                    catch(Exception) {}

                    Account.RainbowInstantMessaging.AckMessageReceived += RainbowInstantMessaging_AckMessageReceived;

                    try
                    {
                        Account.objContacts.ContactPresenceChanged -= Rainbow_ContactPresenceChanged;
                    }
                    catch(Exception) {}

                    Account.objContacts.ContactPresenceChanged += Rainbow_ContactPresenceChanged;

                    FormMain.controller.ACDTab_Controller.Check_IsisValidAgent(true);
                }
                else
                {
                    LogApp.Log4Net.WriteLog(" [ " + Username + " ]Login initialization process failed!", LogApp.LogType.All);
                    FormMain.controller.ACDTab_Controller.Check_IsisValidAgent(false);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }


        /// <summary>
        /// Clears per-login state. It does not touch ServerContact, ServerContact_Resource_SDK, the
        /// topic resource, PresenceResoureces or the queue. The "previous settings" branches in
        /// SearchMembers_CallBack and GetPresence_ServerContact depend on those values surviving.
        /// </summary>
        private void ResetValues()
        {
            try
            {
                AcceptChannelInvitation = true;

                Username = "";
                Password = "";
                AckMessageTimeout = 5000;
                // The first-message flags return to their start values, so the first send of the
                // new session broadcasts to every candidate resource again.
                isFirstMessage = true;
                isFirstMessage_AckMsgSuccess = false;
                AckMsgToAllResources_Processing = false;
                isAckMessageCommunication = true;


                ChannelID = string.Empty;
                ServerChannel = null;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }


        /// <summary>
        /// The presence and nomadic methods below only forward to the controller. A null Account or
        /// a thrown exception is logged, and the call then has no effect.
        /// </summary>
        public void SetPresence_Rainbow_Alcatel(bool Available)
        {
            try
            {
                Account.SetPresence_Rainbow_Alcatel(Available);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        public void ActivateNomadicStatusToOffice()
        {
            try
            {
                Account.ActivateNomadicStatusToOffice();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        public void ActivateNomadicStatusToComputer()
        {
            try
            {
                Account.ActivateNomadicStatusToComputer();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        public void ActivateNomadicStatusToPhoneNumber(string phoneNumber)
        {
            try
            {
                Account.ActivateNomadicStatusToPhoneNumber(phoneNumber);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Looks through the current contact's phone numbers and stops at the first one marked
        /// IsFromSystem that has a non-null InternalNumber. That number becomes AgentNumber and the
        /// result is true. With no phone numbers the result is false and AgentNumber keeps its old
        /// value. The contact is written to the contact log whatever the result, but not when
        /// GetCurrentContact throws.
        /// </summary>
        public bool isValidInternalNumber()
        {
            bool _valid = false;
            try
            {
                Contact MyContact = Account.objContacts.GetCurrentContact();

                if (MyContact.PhoneNumbers != null && MyContact.PhoneNumbers.Count > 0)
                {
                    foreach (PhoneNumber phoneNumber in  MyContact.PhoneNumbers)
                    {
                        if (phoneNumber.IsFromSystem && phoneNumber.InternalNumber != null)
                        {
                            _valid = true;
                            phoneNumber_InternalNumber = phoneNumber;
                            AgentNumber = phoneNumber.InternalNumber;
                            break;
                        }

                    }
                }

                RbwAPI_Constants.Write_ContactLog(new List<Contact>{MyContact});
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            return _valid;
        }

        /// <summary>
        /// Asks DockingHelper whether the desktop process is running. If it throws, the result is
        /// false.
        /// </summary>
        public bool IsRainbowRunningOnDesktop()
        {
            bool isRbwOnline = false;
            try
            {
                isRbwOnline = DockingHelper.isRainBowRunning_OnlyExe();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.Message, LogApp.LogType.Error);
            }
            return isRbwOnline;
        }


        /// <summary>
        /// Waits three seconds, then reads the current user's presences and decides from the first
        /// key that starts with "desk_win": online unless its level is "offline". When no such key
        /// exists, including when there are no presences at all, the result is true. It also stores
        /// the user's Jid_im in Account_CurrentJid.
        /// </summary>
        public bool IsRainbowRunningOnDesktop_Old()
        {
            bool isRbwOnline = false;
            try
            {
                is_desk_win_EntryFound = false;
                Contacts Objdata = Account.objContacts;
                Contact MyContact = Objdata.GetCurrentContact();

                Thread.Sleep(3000);
                //Retrieve the current presences
                Dictionary<string, Presence> presences = Objdata.GetPresencesFromCurrentContact();
                foreach (KeyValuePair<string, Presence> item in presences)
                {
                    LogApp.Log4Net.WriteLog("Total Presence Count: " + presences.Count, LogApp.LogType.All);
                    LogApp.Log4Net.WriteLog("presences key: [ " + item.Key + " ] PresenceLevel: [ " + item.Value.PresenceLevel + " ]", LogApp.LogType.All);

                    if (item.Key.StartsWith("desk_win"))
                    {
                        if (item.Value.PresenceLevel != "offline")
                        {
                            isRbwOnline = true;
                        }
                        is_desk_win_EntryFound = true;
                        break;
                    }
                }
                if (!is_desk_win_EntryFound)
                {
                    isRbwOnline = true;
                }
                //Remembering Jid of Rainbow Account for Calling Purpose.
                Account_CurrentJid = MyContact.Jid_im;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.Message, LogApp.LogType.Error);
            }
            return isRbwOnline;

        }



        /// <summary>
        /// Builds the channel name "vACD_" plus the trimmed agent ID, so " 1234 " gives
        /// "vACD_1234". It then begins a lookup with three fallbacks: subscribed channels, then
        /// invited channels, then a search by name. Each step runs in the callback of the step
        /// before it. A null agent ID throws on Trim, and the exception is logged with no lookup
        /// started.
        /// </summary>
        public void GetAndCheckIFChannelIsCreated()
        {
            try
            {

                Channels _Channels = Account.objChannels;
                string AgentID = FormMain.controller.ACDTab_Controller.ACD_AgentID;
                string ChannelName = "vACD_" + AgentID.Trim();


                _Channels.GetSubscribedChannels((Rainbow.SdkResult<List<Rainbow.Model.Channel>> callback) =>
                {
                    SubscribedChannels_CallBack(_Channels, ChannelName, callback);
                });


            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Takes the first subscribed channel whose name equals ChannelName exactly, with case
        /// counted. It falls through to the invited-channel lookup when Data is null, empty or has
        /// no match. Result.Success is only logged, so a failed call with null Data also goes to
        /// the next lookup.
        /// </summary>
        private void SubscribedChannels_CallBack(Channels _Channels, string  ChannelName, SdkResult<List<Rainbow.Model.Channel>> callbackResult)
        {
            try
            {
                LogApp.Log4Net.WriteLog("SubscribedChannels Result Returns: " + callbackResult.Result.Success, LogApp.LogType.All);
                bool isChannelFound = false;
                if (callbackResult.Data != null &&
                    callbackResult.Data.Count > 0)
                {
                    Rainbow.Model.Channel Item = null;
                    foreach (Rainbow.Model.Channel ITM in callbackResult.Data)
                    {
                        if (ITM.Name == ChannelName)
                        {
                            Item = ITM;
                            isChannelFound = true;
                            // Topic_RID is only logged here. ApplyServerChannel reads the topic
                            // again and extracts the resource.
                            string Topic_RID = string.Empty;  //so ResourceID found through Channel can get added.
                            if (!string.IsNullOrWhiteSpace(ITM.Topic))
                            {
                                Topic_RID = ITM.Topic;
                            }
                            LogApp.Log4Net.WriteLog("From SubscribedChannels - Found Channel: Name [ " + ChannelName + " ]. Topic [ " + Topic_RID + " ].", LogApp.LogType.All);
                            break;
                        }
                    }
                    if (isChannelFound)
                    {
                        ApplyServerChannel(_Channels, Item, ChannelName);
                    }
                }
                if (!isChannelFound)
                {
                    LogApp.Log4Net.WriteLog("[ " + ChannelName + " ] Channel Could not found in server through [GetSubscribedChannels] Method. " +
                                    "Now looking with [GetInvitedChannels]", LogApp.LogType.All);

                    _Channels.GetInvitedChannels((Rainbow.SdkResult<List<Rainbow.Model.Channel>> callback) =>
                    {
                        InvitedChannels_CallBack(_Channels, ChannelName, callback);
                    });
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }

        }

        /// <summary>
        /// Same matching as the subscribed lookup, applied to invited channels. When nothing
        /// matches, the last fallback is a channel search on the same name.
        /// </summary>
        private void InvitedChannels_CallBack(Channels _Channels, string ChannelName, SdkResult<List<Rainbow.Model.Channel>> callbackResult)
        {
            try
            {
                LogApp.Log4Net.WriteLog("InvitedChannels Result Returns: " + callbackResult.Result.Success, LogApp.LogType.All);
                bool isChannelFound = false;

                if (callbackResult.Data != null &&
                    callbackResult.Data.Count > 0)
                {
                    Rainbow.Model.Channel Item = null;
                    foreach (Rainbow.Model.Channel ITM in callbackResult.Data)
                    {
                        if (ITM.Name == ChannelName)
                        {
                            Item = ITM;
                            isChannelFound = true;
                            string Topic_RID = string.Empty;  //so ResourceID found through Channel can get added.
                            if (!string.IsNullOrWhiteSpace(ITM.Topic))
                            {
                                Topic_RID = ITM.Topic;
                            }
                            LogApp.Log4Net.WriteLog("From InvitedChannels - Found Channel: Name [ " + ChannelName + " ]. Topic_RID [ " + Topic_RID + " ].", LogApp.LogType.All);
                            break;

                        }
                    }
                    if (isChannelFound)
                    {
                        ApplyServerChannel(_Channels, Item, ChannelName);
                    }
                }
                if (!isChannelFound)
                {
                    LogApp.Log4Net.WriteLog("[ " + ChannelName + " ] Channel Could not found in server through [GetInvitedChannels] Method. " +
                                    "Now looking with [SearchChannels]", LogApp.LogType.All);
                    _Channels.SearchChannels(ChannelName, null, null, null, 20, 0, (Rainbow.SdkResult<Rainbow.Model.SearchChannelsResult> callback) =>
                    {
                        SearchChannels_CallBack(_Channels, ChannelName, callback);
                    });
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }

        }

        /// <summary>
        /// Final lookup step. When the search returns any channel, the first entry is applied as
        /// the agent's channel. An empty result shows the ACD tab as failed through
        /// ProceedToLoginScreen(false).
        /// </summary>
        private void SearchChannels_CallBack(Channels _Channels, string ChannelName, SdkResult<Rainbow.Model.SearchChannelsResult> callbackResult)
        {
            try
            {
                LogApp.Log4Net.WriteLog("SearchChannels Result Returns: " + callbackResult.Result.Success, LogApp.LogType.All);

                if (callbackResult.Data != null &&
                    callbackResult.Data.Data != null &&
                    callbackResult.Data.Data.Count > 0)
                {
                    Rainbow.Model.Channel Item = callbackResult.Data.Data[0];
                    string Topic_RID = string.Empty;  //so ResourceID found through Channel can get added.
                    if (!string.IsNullOrWhiteSpace(Item.Topic))
                    {
                        Topic_RID = Item.Topic;
                    }
                    LogApp.Log4Net.WriteLog("From SearchChannels - Found Channel: Name [ " + ChannelName + " ]. Topic_RID [ " + Topic_RID + " ].", LogApp.LogType.All);

                    ApplyServerChannel(_Channels, Item, ChannelName);
                }
                else
                {
                    string Msg = "[ " + ChannelName + " ] Channel Could not found in server.";
                    LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);
                    ProceedToLoginScreen(false, Msg);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Only logs the channel that GetChannel returned. Nothing in this object uses the returned
        /// data.
        /// </summary>
        private void GetChannel_CallBack(Channels _Channels, string ChannelName, SdkResult<Rainbow.Model.Channel> callbackResult)
        {
            try
            {
                LogApp.Log4Net.WriteLog("GetChannel_CallBack Result Returns: " + callbackResult.Result.Success, LogApp.LogType.All);

                if (callbackResult.Data != null)
                {
                    LogApp.Log4Net.WriteLog("Found Channel: Name [ " + callbackResult.Data.Name + " ].  It is added to API Cache.", LogApp.LogType.All);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }

        }

        /// <summary>
        /// Splits the topic on ':' and uses only the second part. "RID:sdk_1" stores "sdk_1", and
        /// "a:sdk_1:b" also stores "sdk_1". A second part without the "sdk" prefix is only logged.
        /// A topic with no colon makes parts[1] throw, the exception is logged, and the field keeps
        /// its earlier value.
        /// </summary>
        private void setResourceID_FromChannelTopic(string Topic_RID)
        {
            try
            {
                string[] parts = Topic_RID.Split(':');
                if (!string.IsNullOrWhiteSpace(parts[1]))
                {
                    string RID = parts[1];
                    if (RID.StartsWith("sdk"))
                    {
                        ServerContact_Resource_SDK_FromChannelTopic = RID;
                        LogApp.Log4Net.WriteLog("Server ResourceID get through Channel Topic: [ " + RID + " ]. ", LogApp.LogType.All);
                    }
                    else
                    {
                        LogApp.Log4Net.WriteLog("Server ResourceID without [sdk] get through Channel Topic: [ " + RID + " ]. ", LogApp.LogType.All);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Records the found channel as the agent's channel and starts getting the owner. ChannelID
        /// and ServerChannel are assigned before the worker thread starts, because
        /// GetAllChannelMembers_Owner reads ServerChannel.Id. The GetChannel, AcceptInvitation and
        /// MuteOrUnmute calls return at once, and their callbacks only log.
        /// </summary>
        private void ApplyServerChannel(Channels _Channels, Channel FoundChannel_Server, string ChName)
        {
            try
            {
                Rainbow.Model.Channel Item = FoundChannel_Server;
                _Channels.GetChannel(Item.Id, (Rainbow.SdkResult<Rainbow.Model.Channel> callback) =>
                {
                    GetChannel_CallBack(_Channels, ChName, callback);
                });

                ChannelID = Item.Id;
                ServerChannel = Item;

                string ChannelResource_RID = string.Empty;  //so ResourceID found through Channel can get added.

                if (!string.IsNullOrWhiteSpace(Item.Topic))
                {
                    ChannelResource_RID = Item.Topic;
                    setResourceID_FromChannelTopic(ChannelResource_RID);
                }
                LogApp.Log4Net.WriteLog("Found Channel: Name [ " + ChName + " ]. Topic_ResourceID [ " + ChannelResource_RID + " ].", LogApp.LogType.All);

                // The flag is cleared right after the request is issued, so finding the channel a
                // second time in the same login does not send another acceptance.
                if (AcceptChannelInvitation)
                {
                    _Channels.AcceptInvitation(ChannelID, (Rainbow.SdkResult<bool> callbackx) =>
                    {
                        Contacts_InvitationAccepted(callbackx);
                    });
                    AcceptChannelInvitation = false;
                }

                _Channels.MuteOrUnmute(Item.Id, true, (Rainbow.SdkResult<bool> callbacktemp) =>
                {
                    MuteOrUnmute_Callback(callbacktemp);
                });


                // Member retrieval runs on its own thread because each attempt sleeps first.
                // Starting with 0 makes the first attempt number 1.
                Thread worker = new Thread(GetAllChannelMembers_Owner);
                worker.Start(0);

    
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }


        /// <summary>
        /// One attempt to read the channel members. It sleeps two seconds, then asks for all
        /// members, and the callback receives the attempt number. Started with 0, it runs attempts
        /// 1 to 5. SearchMembers_CallBack calls it again until attempt 5, so there are at most five
        /// requests and about ten seconds of sleeping. Retries run on the SDK callback thread, not
        /// on the worker thread.
        /// </summary>
        void GetAllChannelMembers_Owner(object count)
        {
            try
            {
                int Count = (int)count;
                Count++;
                // Above 5 nothing is requested, and the chain ends without showing the ACD tab
                // from here.
                if (Count <= 5)
                {
                    //This is done because sometimes SDK fails to find channel Members at first attempt.
                    Thread.Sleep(2000);
                    string ID = ServerChannel.Id;
                    string ChannelName = ServerChannel.Name;
                    Account.objChannels.GetAllMembers(ID, (Rainbow.SdkResult<List<Rainbow.Model.ChannelMember>> callback) =>
                    {
                        SearchMembers_CallBack(ChannelName, callback, Count);
                    });
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                ProceedToLoginScreen(false, "Error in getting channel members. Exception: [ " + ex.Message + " ]");
            }

        }
        

        /// <summary>
        /// Checks that the channel has members, an owner, and that the owner resolves to a contact.
        /// A resolved owner goes straight on to GetPresence_ServerContact, which ends the login.
        /// Any missing piece triggers a retry below attempt 5. At attempt 5 the login proceeds
        /// anyway, with acknowledged messages if a server contact and resource survive, and with
        /// channel posts otherwise.
        /// </summary>
        private void SearchMembers_CallBack(string ChannelName, SdkResult<List<ChannelMember>> callbackResult, int attempts)
        {
            try
            {
                LogWriter.Log_ChannelMemberCallBack("SearchMembers_CallBack", ChannelName, callbackResult);

                bool isMemberFound = false;
                bool isOwnerFound = false;
                bool isContactsFound = false;

                try
                {
                    // With no member data, the cached member list is requested. Its return value
                    // is not used, and the outcome of this attempt is still taken from
                    // callbackResult.
                    if (callbackResult.Data == null)
                    {
                        string ID = ServerChannel.Id;
                        Account.objChannels.GetAllMembersFromCache(ID);
                    }
                }
                catch (Exception){}


                if (callbackResult.Data != null)
                {                    
                    foreach (ChannelMember OtherMemberInChannel in callbackResult.Data)
                    {
                        isMemberFound = true;

                        // Member type is compared without regard to case, so "Owner" and "owner"
                        // both count. Each owner member found in contacts starts a full presence
                        // lookup and a ProceedToLoginScreen call.
                        if (OtherMemberInChannel.Type.ToLower() == "owner")  //Can be Owner or user
                        {
                            isOwnerFound = true;

                            Contacts Objdata = Account.objContacts;
                            // ServerContact takes the lookup result even when it is null. An
                            // earlier contact therefore survives to the fallback check below only
                            // when no owner member was listed.
                            ServerContact = Objdata.GetContactFromContactId(OtherMemberInChannel.Id);  //Get Server Info in Contact Object

                            if (ServerContact != null)
                            {
                                LogApp.Log4Net.WriteLog("Acd Server Rainbow Contact: [ContactID:" + ServerContact.Id + "] [LoginEmail:" + ServerContact.LoginEmail + "] [CompanyId:" + ServerContact.CompanyId + "] [CompanyName:" + ServerContact.CompanyName + "] [DisplayName:" + ServerContact.DisplayName + "] [FirstName:" + ServerContact.FirstName + "] [LastName:" + ServerContact.LastName + "] [Jid_im:" + ServerContact.Jid_im + "] [Jid_tel:" + ServerContact.Jid_tel + "] [JobTitle:" + ServerContact.JobTitle + "] [NickName:" + ServerContact.NickName + "] [ShowPresence:" + ServerContact.ShowPresence + "] [State:" + ServerContact.State + "] [Title:" + ServerContact.Title + "]", LogApp.LogType.All);
                                GetPresence_ServerContact(0);
                                isContactsFound = true;
                            }
                        }
                    }
                }
                else
                {
                    LogApp.Log4Net.WriteLog("Channel: [ " + ChannelName + " ]. Could not get the channel members. Attempt: [ " + attempts + " ]", LogApp.LogType.Error);
                }

                if (!isOwnerFound)
                {
                    LogApp.Log4Net.WriteLog("Channel: [ " + ChannelName + " ]. Server Account is not found in Channel's contacts. Attempt: [ " + attempts + " ]", LogApp.LogType.Error);
                }

                if (!isContactsFound)
                {
                    LogApp.Log4Net.WriteLog("Channel: [ " + ChannelName + " ]. Server Account is not added in rainbow contacts. Attempt: [ " + attempts + " ]", LogApp.LogType.Error);
                }


                if (!isMemberFound ||
                    !isOwnerFound ||
                    !isContactsFound )
                {
                    bool isChannelMayBeNotLoaded = false;
                    string Msg = " Attempt: [ " + attempts +
                                                " ] Error in getting One of these. Channel MembersFound [ " + isMemberFound.ToString() +
                                                " ] Channel's Owner Found: [ " + isOwnerFound.ToString() +
                                                " ] Is Channel's Owner found in Contacts: [ " + isContactsFound.ToString() + " ]";

                    LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);

                    // Attempts 1 to 4 retry and return, so the fallback below runs only once, at
                    // attempt 5.
                    if (attempts < 5)   //for 5 times attempt to correctly get All member
                    {
                        GetAllChannelMembers_Owner(attempts);
                        return;
                    }

                    // The fallback reuses a server contact and resource kept from an earlier
                    // login, since ResetValues does not clear them. The transport stays as
                    // acknowledged messages.
                    if (ServerContact != null &&
                        !string.IsNullOrWhiteSpace(ServerContact_Resource_SDK))
                    {                        
                        isChannelMayBeNotLoaded = true;
                        Msg = "Channel: [ " + ChannelName + " ]. A. Going to attempt for AckMessage Communication.Previously Found ServerContact and ServerContact ResourceID is not empty. So Going to attempt for AckMessage Communication with previous settings. Done Attempts: [ " + attempts + " ]";
                        LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);
                    }
                    else
                    {
                        // With nothing to reuse, later messages go as channel posts. Both branches
                        // set isChannelMayBeNotLoaded, so once this block is reached the ACD tab
                        // is always shown as logged in.
                        isChannelMayBeNotLoaded = true;
                        isAckMessageCommunication = false;
                        Msg = "Channel: [ " + ChannelName + " ]. Direclty going for Channel's Communication. " + 
                            "Error in getting One of these. Channel MembersFound [ " + isMemberFound.ToString() +
                            " ] Channel's Owner Found: [ " + isOwnerFound.ToString() +
                            " ] Is Channel's Owner found in Contacts: [ " + isContactsFound.ToString() + " ].  Done Attempts: [ " + attempts + " ]";
                        LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);
                    }

                    if (isChannelMayBeNotLoaded)
                    {
                        ProceedToLoginScreen(true, Msg);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                ProceedToLoginScreen(false, "Exception: [ " + ex.Message + " ]");
            }
        }

        /// <summary>
        /// Reads the server contact's presences and keeps each distinct resource that starts with
        /// "sdk". ServerContact_Resource_SDK ends as the last one found. It sleeps one second per
        /// attempt and calls itself until an sdk resource appears or Count reaches 5. Then it
        /// builds the candidate list for the first message and always continues the login. A null
        /// ServerContact throws, and the ACD tab is shown as failed.
        /// </summary>
        private void GetPresence_ServerContact(int Count)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Getting Server Presence: Attempt [ " + Count + " ] ", LogApp.LogType.All);
                Thread.Sleep(1000);
                Count++;
                bool isSDKFound = false;
                string ServerJid = ServerContact.Jid_im;

                //So only once sdk ID should be added to the list
                ArrayList ResourceList = new ArrayList();

                Dictionary<string, Presence> presences = Account.objContacts.GetPresencesFromContactJid(ServerJid);
                foreach (KeyValuePair<string, Presence> item in presences ?? new Dictionary<string, Presence>())
                {
                    Presence p = item.Value;

                    LogApp.Log4Net.WriteLog("Server Presence Resource: [ " + p.Resource + " ]", LogApp.LogType.All);
                    if (!ResourceList.Contains(p.Resource) && p.Resource.StartsWith("sdk"))
                    {
                        ResourceList.Add(p.Resource);
                        isSDKFound = true;
                        ServerContact_Resource_SDK = p.Resource;
                    }
                }
                if (!isSDKFound)
                {
                    LogApp.Log4Net.WriteLog("ServerContact ResourceID is not found on attempt: [ " + Count + " ]", LogApp.LogType.All);

                    // Started at 0, attempts run as Count 1 to 5, each one nested in the call
                    // before it. The call that finds a resource, or the fifth one, finishes the
                    // work, and the outer calls return at once.
                    if (Count < 5) //5 times attemmpt to get sdk resource
                    {
                        GetPresence_ServerContact(Count);
                        return;
                    }
                }
                bool IsProceedToLoginScreen = isSDKFound;

                string Msg = "ServerContact ResourceID: isSDKFound: [ " + isSDKFound.ToString() + " ]";
                LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);

                string ServerContact_Resource_RBW_SDK = ServerContact_Resource_SDK;
                // When presence gave no sdk resource, the resource kept from earlier, if any,
                // becomes a candidate.
                if (!isSDKFound && !string.IsNullOrWhiteSpace(ServerContact_Resource_RBW_SDK) )
                {
                    IsProceedToLoginScreen = true;
                    Msg = "B. Going to attempt for AckMessage Communication.Previously Found ServerContact and ServerContact ResourceID is not empty. So Going to attempt for AckMessage Communication with previous settings.";
                    if (!ResourceList.Contains(ServerContact_Resource_RBW_SDK))
                    {
                        ResourceList.Add(ServerContact_Resource_RBW_SDK);
                    }                    
                }
                string ServerContact_Resource_RBW_SDK_FromTopic = ServerContact_Resource_SDK_FromChannelTopic;
                // The topic resource is added whenever it is not already in the list, whatever its
                // value. IsProceedToLoginScreen is forced true here, so this method always
                // continues to a successful login unless it throws. Msg always ends as the "C."
                // text.
                IsProceedToLoginScreen = true;
                Msg = "C. Going to attempt for AckMessage Communication.ResourceID of SDK get through Channel Topic is also being used for AckMessage Communication.";
                if (!ResourceList.Contains(ServerContact_Resource_RBW_SDK_FromTopic))
                {
                    ResourceList.Add(ServerContact_Resource_RBW_SDK_FromTopic);
                }

                
                PresenceResoureces.Clear();
                // A new list replaces the shared one, so a broadcast already running over the old
                // list still works on the old object.
                PresenceResoureces = new ArrayList(ResourceList);
                LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);
                ProceedToLoginScreen(IsProceedToLoginScreen, Msg);
                
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                LogApp.Log4Net.WriteException(ex);
                ProceedToLoginScreen(false, "Error in getting server presence. Exception: [ " + ex.Message + " ]");
            }
        }

        /// <summary>
        /// On success it subscribes to channel item updates, logs presence, shows the ACD tab as
        /// logged in and starts the dequeue thread. On failure it logs msg and shows the ACD tab as
        /// failed. Every successful call keeps a single ChannelItemUpdated subscription and starts a
        /// new queue generation.
        /// </summary>
        private void ProceedToLoginScreen(bool isSuccess, string msg)
        {
            try
            {
                if (isSuccess)
                {
                    Account.objChannels.ChannelItemUpdated -= Objdata_ChannelItemUpdated;
                    Account.objChannels.ChannelItemUpdated += Objdata_ChannelItemUpdated;
                    Account.Log_Presence();
                    FormMain.controller.ACDTab_Controller.ShowACDTabAfterLoginComplete_V2(true);

                    //Now Start the Queue
                    StartQueue();
                }
                else
                {
                    LogApp.Log4Net.WriteLog(msg, LogApp.LogType.All);
                    FormMain.controller.ACDTab_Controller.ShowACDTabAfterLoginComplete_V2(false);
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }

        }

        private void Contacts_InvitationAccepted(SdkResult<bool> callback)
        {
            try
            {
                LogApp.Log4Net.WriteLog("Invitation Accepted status: callback.Result.Success: [ " + callback.Result.Success + " ]", LogApp.LogType.Error);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        private void MuteOrUnmute_Callback(SdkResult<bool> callbacktemp)
        {
            try
            {
                // A null Data throws here, and the catch logs it.
                LogApp.Log4Net.WriteLog("Channels.MuteOrUnmute Result [ " + callbacktemp.Data.ToString() + " ]", LogApp.LogType.All);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Channel items are processed only while channel posts are the transport, so with
        /// acknowledged messaging every update is ignored. Deleted items are skipped, and only
        /// "created" items go on to ReadMsg_FromChannel with the creation time in UTC. Updated
        /// items are logged only. If the cache has no such item, the log line throws and the catch
        /// logs it.
        /// </summary>
        private void Objdata_ChannelItemUpdated(object sender, Rainbow.Events.ChannelItemEventArgs e)
        {
            try
            {
                if (!isAckMessageCommunication)
                {
                    LogApp.Log4Net.WriteLog("ChannelItemUpdated[" + e.Action + ":" + e.ChannelId + ":" + e.ItemId + "]", LogApp.LogType.All);
                    if (e.Action != "deleted")
                    {
                        Rainbow.Model.ChannelItem channelItem = Account.objChannels.GetItemFromCache(e.ChannelId, e.ItemId);
                        LogApp.Log4Net.WriteLog("[ItemID:" + channelItem.Id + "] [ChannelID:" + e.ChannelId + "] [Creation:" + channelItem.Creation.ToString("dd MM yyyy HH:mm:ss") + "] [From:" + channelItem.From + "] [Message:" + channelItem.Message + "] [MyAppreciation:" + channelItem.MyAppreciation + "] [Timestamp:" + channelItem.Timestamp.ToString("HH:mm:ss") + "] [Title:" + channelItem.Title + "] [Type:" + channelItem.Type + "] [Url:" + channelItem.Url + "]", LogApp.LogType.All);

                        if (e.Action == "created")
                        {
                            ReadMsg_FromChannel(e.ChannelId, e.ItemId, channelItem.Message, channelItem.Creation.ToUniversalTime());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Accepts only items from the agent's own channel whose text starts with "#SERVER#". The
        /// agent's own posts start with "#AGENT#" and are skipped. When the ACD tab setting asks
        /// for it, the item is deleted after it is queued.
        /// </summary>
        public void ReadMsg_FromChannel(string _ChannelID, string _ItemID, string _msg, DateTime Creation)
        {
            try
            {
                if (_ChannelID == ChannelID)
                {
                    if (_msg.StartsWith("#SERVER#"))
                    {
                        ReadMsg_FromACDServer(_msg, Creation);

                        if (FormMain.controller.ACDTab_Controller.ACD_DeleteMsgAfterRead)
                        {
                            DeleteMsg(_ChannelID, _ItemID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }        

        }

        private void DeleteMsg(string _ChannelID, string _ItemID)
        {
            try
            {
                Channels ChannelObj = Account.objChannels;

                // The delete result is not checked, so a failed delete leaves the item in the
                // channel.
                ChannelObj.DeleteItem(_ChannelID, _ItemID, (Rainbow.SdkResult<bool> callback) =>
                {
                });
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Posts msg as a plain-text channel item titled "vACD". CreationTime arrives encrypted and
        /// must decrypt to the "ddMMyyyy HH:mm:ss" form: two-digit day, two-digit month, four-digit
        /// year, a space and a 24-hour time. If decryption or parsing fails, the exception is
        /// logged and nothing is posted.
        /// </summary>
        private void SendMsg_ToACDServer_ChannelCommunication(string msg, int Attempt, string CreationTime)
        {
            try
            {
                msg = msg.Trim();

                if (ChannelID != string.Empty)
                {
                    Channels ChannelObj = Account.objChannels;

                    LicCryptography licCryptography = new LicCryptography();
                    string timestamp = licCryptography.Decrypt(CreationTime);

                    Rainbow.Model.ChannelItem item = new Rainbow.Model.ChannelItem();
                    item.Message = msg;
                    item.Title = "vACD";

                    item.Type = ChannelItem.ItemType.PLAIN_TEXT;
                    item.Creation = DateTime.ParseExact(timestamp, "ddMMyyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    ChannelObj.AddItem(ChannelID, item, (Rainbow.SdkResult<Rainbow.Model.ChannelItem> callback) =>
                    {
                        try
                        {
                            if (callback.Result.Success)
                            {
                                if (callback.Data != null)
                                {
                                    LogApp.Log4Net.WriteLog("Item Added On Channel:" + ChannelID + " With Data:" + item.Message + " Creation:" + item.Creation.ToString(), LogApp.LogType.All);
                                }
                                else
                                {
                                    LogApp.Log4Net.WriteLog("ChannelID" + ChannelID + " With Data:" + msg + " Error:" + (callback.Result.ExceptionError?.Message ?? "Unknown"), LogApp.LogType.All);
                                }
                            }
                            else
                            {
                                // Failed posts are resent through SendMsg_ToACDServer, so the
                                // resend follows whichever transport is current. Starting from
                                // Attempt 1, the attempts run 1, 2 and 3. The fourth increment
                                // gives 4, which stops the chain. msg already carries "#AGENT#",
                                // so it is not prefixed twice.
                                if (++Attempt <= 3)
                                {
                                    LogApp.Log4Net.WriteLog("Add Item failed reattempt: [ " + Attempt + " ] Reason: [ " + (callback.Result.ExceptionError?.Message ?? "Unknown") + "] for message:  " + msg, LogApp.LogType.All);
                                    SendMsg_ToACDServer(msg, Attempt, CreationTime);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                        }

                    });



                    // This log line runs as soon as AddItem is issued, usually before its callback
                    // reports the result.
                    LogApp.Log4Net.WriteLog("Add Item Attempt:[" + Attempt + "] ChannelID: [" + ChannelID + "] Msg: [" + msg + "]", LogApp.LogType.All);

                }
                else
                {
                    LogApp.Log4Net.WriteLog("Could not sent message to Rainbow Server Account. ChannelID is Empty", LogApp.LogType.All);
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// When the server contact's bare JID and current resource go offline, the agent is logged
        /// out of the ACD with a resource-table message. The resource has to equal
        /// ServerContact_Resource_SDK exactly, so presence of other server resources is only
        /// ignored. A presence change of the agent's own account logs the agent's presence.
        /// </summary>
        public void Rainbow_ContactPresenceChanged(object sender, PresenceEventArgs e)
        {
            try
            {
                if (ServerContact  != null)
                {
                    string ServerEmail = ServerContact.LoginEmail;
                    string ServerJid = ServerContact.Jid_im;
                    string ServerResource = ServerContact_Resource_SDK;

                    if (Util.GetBasicNodeJid(ServerJid) == e.Presence.BasicNodeJid &&
                        e.Presence.Resource == ServerResource)
                    {
                        if (e.Presence.PresenceLevel == "offline")
                        {
                            string Msg = ResourceStrings.GetStr_FromResources("MsgStr014");
                            FormMain.controller.ACDTab_Controller.LogOutFromRainbowACD_WithErrorMsg(Msg, true);
                        }
                        LogApp.Log4Net.WriteLog("vACD Server Account Presence Changed: Account: [ " + ServerEmail + " ] Presence.PresenceLevel: [ " + e.Presence.PresenceLevel + " ] Resource: [ " + e.Presence.Resource + " ]", LogApp.LogType.Error);
                    }
                }


                string BasicNodeJid_Me = Account.Contact_Me != null ? Util.GetBasicNodeJid(Account.Contact_Me.Jid_im) : null;
                if (Account.Contact_Me != null &&
                    BasicNodeJid_Me == e.Presence.BasicNodeJid )
                {
                    Account.Log_Presence();
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }

        }

        /// <summary>
        /// The first acknowledged send of a session, when no broadcast is running, goes to every
        /// candidate resource through Send_FirstMessage. All other sends, including those made
        /// while a broadcast is still running, go straight to ServerContact_Resource_SDK.
        /// CreationTime is not used on this path. A null ServerContact throws, and the message is
        /// dropped after logging.
        /// </summary>
        private void SendMsg_ToACDServer_AckMessageCommunication(string msg, int Attempt, string CreationTime)
        {
            try
            {
                msg = msg.Trim();
                string Email = ServerContact.LoginEmail;
                string Jidim = ServerContact.Jid_im;
                string Resource = ServerContact_Resource_SDK;

                if (isFirstMessage  &&
                    !AckMsgToAllResources_Processing)
                {
                    Send_FirstMessage(msg, Attempt, CreationTime, Jidim);
                }
                else
                {
                    SendAckMessage_ToACDServer(msg, Attempt, Resource, Jidim);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Sends one acknowledged instant message to the given JID and resource, together with the
        /// agent channel's id. The SDK waits AckMessageTimeout milliseconds, then
        /// AckMessageCallBack receives the result. A null ServerChannel throws before the send, and
        /// the exception is logged.
        /// </summary>
        private void SendAckMessage_ToACDServer(string msg, int Attempt, string Resource, string Jidim)
        {
            try
            {
                string Email = ServerContact.LoginEmail;
                string ChID = ServerChannel.Id;
                LogApp.Log4Net.WriteLog("Sending AckMessage ToACDServer. ServerEmail [ " + Email + " ] To Resource [ " + Resource + " ] To Jidim [ " + Jidim + " ] msg [ " + msg + " ] ", LogApp.LogType.All);

                Account.RainbowInstantMessaging.SendAckMessage(MessageType.Instant_Message, Jidim, Resource, ChID, null, msg, (Rainbow.SdkResult<Rainbow.Model.AckMessage> callback) =>
                {
                    AckMessageCallBack(msg, Email, callback);
                }, AckMessageTimeout);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        private void AckMessageCallBack(string Message, string ServerEmail, SdkResult<AckMessage> callback)
        {
            try
            {
                string Msg = " --- ";
                if (callback.Result.Success)
                {
                    // While the first message is pending, any success marks acknowledged messaging
                    // as working, takes the replying resource as the server resource, and clears
                    // the processing flag so Timer_FirstMessage stops waiting. If several
                    // resources reply, the last reply to arrive sets the resource.
                    if (isFirstMessage)
                    {
                        isFirstMessage_AckMsgSuccess = true;
                        ServerContact_Resource_SDK = callback.Data.FromResource;
                        AckMsgToAllResources_Processing = false;
                    }
                    AckMessage ackMessageObj = callback.Data;
                    // callback.Data contains AckMessage that has been sent.
                    Msg = "AckMessage CallBack: Success [ True ] ServerEmail [ " + ServerEmail + " ] FromResource [ " + callback.Data.FromResource + " ] Message [ " + ackMessageObj.Content + " ]";
                    // Heartbeat messages, those containing "HRT_BEAT", are not logged when they
                    // succeed, which keeps the log small. Failures are always logged.
                    if (!Message.Contains("HRT_BEAT"))
                    {
                        LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);
                    }
                }
                else
                {
                    Msg = "AckMessage CallBack: Success [ False ] ServerEmail [ " + ServerEmail + " ] IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ] Message [ " + Message + " ]";
                    LogApp.Log4Net.WriteLog(Msg, LogApp.LogType.All);
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }
        /// <summary>
        /// Compares bare JIDs only, so a message from any resource of the server account counts. A
        /// missing server contact, message, or JID on either side gives false.
        /// </summary>
        private bool IsFromServerContact(AckMessage ackMessage)
        {
            Contact server = ServerContact;
            if (server == null || ackMessage == null || string.IsNullOrEmpty(server.Jid_im) || string.IsNullOrEmpty(ackMessage.FromJid))
            {
                return false;
            }
            return Util.GetBasicNodeJid(server.Jid_im) == Util.GetBasicNodeJid(ackMessage.FromJid);
        }

        /// <summary>
        /// Messages from accounts other than the server contact are logged and get no answer.
        /// Server messages are queued with the local UTC receipt time, because this path carries no
        /// server timestamp, and are then answered as Read. They are answered even when they lack
        /// the "#SERVER#" prefix and were not queued. If processing throws, the answer is
        /// Failed_To_Process instead.
        /// </summary>
        public void RainbowInstantMessaging_AckMessageReceived(object sender, AckMessageEventArgs e)
        {
            try
            {
                if (!IsFromServerContact(e.AckMessage))
                {
                    LogApp.Log4Net.WriteLog("Ignored AckMessage not sent by ACDServer. FromJid [ " + e.AckMessage?.FromJid + " ] FromResource [ " + e.AckMessage?.FromResource + " ]", LogApp.LogType.All);
                    return;
                }

                if (e.AckMessage.Content.Contains("HRT_BEAT") == false)
                {
                    LogApp.Log4Net.WriteLog("Received AckMessage From ACDServer. Message: [ " + e.AckMessage.Content + " ] ServerResource [ " + e.AckMessage.FromResource + " ]", LogApp.LogType.All);

                }
                string msg = e.AckMessage.Content;
                    
                DateTime Creation = DateTime.UtcNow;
                ReadMsg_FromACDServer(msg, Creation);


                Send_AnswerToAckMessage(MessageType.Read, e.AckMessage.MimeType, e.AckMessage);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                Send_AnswerToAckMessage(MessageType.Failed_To_Process, e.AckMessage.MimeType, e.AckMessage);
            }

        }

        /// <summary>
        /// Answers the received message by sending its own content back with the given type and
        /// MIME type. No callback is passed and the timeout is 60000 ms. Only Failed_To_Process
        /// answers are logged.
        /// </summary>
        public void Send_AnswerToAckMessage(MessageType messageType, string mimeType, AckMessage ackMessage)
        {
            try
            {
                AckMessage ackMessageObj = ackMessage;
                Account.RainbowInstantMessaging.AnswerToAckMessage(ackMessageObj,  //the received ackMessage
                    messageType, //type of answer
                    mimeType,
                    ackMessageObj.Content, //content of the answer. 
                    null, //callback
                    60000); //timeout
                if(messageType == MessageType.Failed_To_Process)
                {
                    LogApp.Log4Net.WriteLog("Sending AnswerToAckMessage: MessageType [ " + messageType + " ]  Content [ " + ackMessageObj.Content + " ] ", LogApp.LogType.All);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// The processing flag is set before the thread starts, so sends made during the broadcast
        /// take the direct path instead of starting a second broadcast. The thread unpacks the
        /// ArrayList in this order: message, attempt, creation time, JID.
        /// </summary>
        private void Send_FirstMessage(string msg, int Attempt, string CreationTime, string Jidim)
        {
            try
            {
                AckMsgToAllResources_Processing = true;
                FirstMessageStartTime = DateTime.Now;

                ArrayList arrlist = new ArrayList();
                arrlist.Add(msg);
                arrlist.Add(Attempt);
                arrlist.Add(CreationTime);
                arrlist.Add(Jidim);

                // Create Thread
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(Timer_FirstMessage));
                thread.Start(arrlist);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Sends the first message to every candidate resource, then polls once a second until a
        /// successful reply clears the processing flag or the time budget runs out. The budget is
        /// two seconds per resource: three resources give 6 seconds. An empty list gives 0, so the
        /// first check ends the wait after about one second. Afterwards the transport follows
        /// whether any reply succeeded, and Apply_FirstMessage completes the switch.
        /// </summary>
        private void Timer_FirstMessage(object obj)
        {
            try
            {
                ArrayList arrList = (ArrayList)obj; ;
                string msg = (string)arrList[0];
                int Attempt = (int)arrList[1];
                string CreationTime = (string)arrList[2];
                string Jidim = (string)arrList[3];

                Process_FirstMessage(msg, Attempt, CreationTime, Jidim);
                

                while (AckMsgToAllResources_Processing)
                {
                    //Waiting for firstMessage to Complete
                    try
                    {
                        int TotalSeconds = (PresenceResoureces.Count * 2);  //1 second for each resource and 1 waiting second for next resource.
                        if (DateTime.Now.Subtract(FirstMessageStartTime).TotalSeconds >= TotalSeconds)
                        {
                            AckMsgToAllResources_Processing = false;
                        }

                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                    }
                }

                isAckMessageCommunication = isFirstMessage_AckMsgSuccess;
                //After firstMessage Complete.
                LogApp.Log4Net.WriteLog("isAckMessageCommunication [ " + isFirstMessage_AckMsgSuccess + " ]  ", LogApp.LogType.All);

                Apply_FirstMessage(msg, CreationTime);

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Sends the same message to each candidate resource with a 100 ms gap between sends. With
        /// no candidates nothing is sent, and only the timeout can end the wait.
        /// </summary>
        private void Process_FirstMessage(string msg, int Attempt, string CreationTime, string Jidim)
        {
            try
            {
                LogApp.Log4Net.WriteLog("FirstMessage to determine Communication (Channel or AckMessage). Start.", LogApp.LogType.All);
                int Count = PresenceResoureces.Count;
                if (Count > 0)
                {

                    LogApp.Log4Net.WriteLog("Sending FirstMessage ToACDServer. Server Resources Count [ " + Count + " ]", LogApp.LogType.All);
                    foreach (string resource in PresenceResoureces)
                    {
                        SendAckMessage_ToACDServer(msg, Attempt, resource, Jidim);
                        Thread.Sleep(100);
                    }
                }

            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Ends the first-message phase, so later acknowledged sends go straight to the chosen
        /// resource. When no resource acknowledged, the transport is already channel posts, and the
        /// same message is sent again through SendMsg_ToACDServer with Attempt 1. Because of that,
        /// the message still reaches the server as a channel post.
        /// </summary>
        private void Apply_FirstMessage(string msg, string CreationTime)
        {
            try
            {
                
                isFirstMessage = false;
                AckMessageTimeout = 5000;

                if (!isAckMessageCommunication)
                {
                    LogApp.Log4Net.WriteLog("Sending msg through channel communication because failed to login through AckMessageCommunication", LogApp.LogType.All);
                    SendMsg_ToACDServer(msg, 1, CreationTime);
                }

                LogApp.Log4Net.WriteLog("FirstMessage to determine Communication (Channel or AckMessage). End.", LogApp.LogType.All);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// The two flags are shared by the sending path, the acknowledgement callback and the
        /// first-message thread, and they are set without a lock. Processing is true from
        /// Send_FirstMessage until a reply succeeds or the wait times out.
        /// </summary>
        bool isFirstMessage_AckMsgSuccess = false;
        bool AckMsgToAllResources_Processing = false;
        /// <summary>
        /// Main entry for outgoing messages. A message without the "#AGENT#" prefix gets it, so
        /// "abc" becomes "#AGENT#abc". The message then goes out by the current transport. A null
        /// msg throws on StartsWith, and the exception is logged.
        /// </summary>
        public void SendMsg_ToACDServer(string msg, int Attempt, string CreationTime)
        {
            try
            {
                if (!msg.StartsWith("#AGENT#"))
                {
                    msg = "#AGENT#" + msg;
                }

                if (isAckMessageCommunication)
                {
                    SendMsg_ToACDServer_AckMessageCommunication(msg, Attempt, CreationTime);
                }
                else
                {
                    SendMsg_ToACDServer_ChannelCommunication(msg, Attempt, CreationTime);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Start time of the current first-message broadcast. Timer_FirstMessage measures its time
        /// budget from this value.
        /// </summary>
        DateTime FirstMessageStartTime = DateTime.Now;

        /// <summary>
        /// Queues only text that starts with "#SERVER#", together with its creation time. The list
        /// is locked while adding because channel and acknowledged-message callbacks can add at the
        /// same time.
        /// </summary>
        private void ReadMsg_FromACDServer(string _msg, DateTime Creation)
        {
            try
            {
                if (_msg.StartsWith("#SERVER#"))
                {
                    ReceivedMsg_Queue objMsg = new ReceivedMsg_Queue(_msg, Creation);
                    lock (objQueue)
                    {
                        objQueue.Add(objMsg);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }

        }
        #region "Queue_Methods and Variables"
        /// <summary>
        /// Static, so every instance shares one queue and one running flag. StopQueue and
        /// StartQueue do not clear the list, so pending messages are kept across a restart.
        /// </summary>
        public static ArrayList objQueue = new ArrayList();
        public static bool isQueueRunning = false;
        /// <summary>
        /// Generation token for the dequeue thread. A handler keeps running only while its token
        /// equals this field, so a new StartQueue or a StopQueue makes an older handler exit.
        /// </summary>
        private long ThreadID = 0;


        public void StartQueue()
        {
            try
            {
                // Clock ticks give each start a different token, and any handler started earlier
                // ends on its next loop check.
                ThreadID = DateTime.Now.Ticks;
                isQueueRunning = true;
                Thread t = new Thread(new ParameterizedThreadStart(DequeueHandler));
                t.Start(ThreadID);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// The only consumer of the queue. It polls every 5 ms while the queue is empty and takes
        /// items from the front, so events reach onMessageProcess_vACD one at a time in arrival
        /// order, on this thread. An exception in one item is logged, and the loop goes on to the
        /// next.
        /// </summary>
        public void DequeueHandler(object obj)
        {
            try
            {
                long threadId = (long)obj;
                while (isQueueRunning && threadId == ThreadID)
                {
                    try
                    {
                        while (objQueue.Count == 0 && isQueueRunning && threadId == ThreadID)
                        {
                            Thread.Sleep(5);
                        }
                        // The front item is read and removed under one lock, and only by the
                        // current generation, so a replaced handler takes nothing.
                        ReceivedMsg_Queue objMsg = null;
                        lock (objQueue)
                        {
                            if (objQueue.Count > 0 && isQueueRunning && threadId == ThreadID)
                            {
                                objMsg = (ReceivedMsg_Queue)objQueue[0];
                                objQueue.RemoveAt(0);
                            }
                        }
                        if (objMsg != null)
                        {
                            if(objMsg.Msg.Contains("HRT_BEAT") == false)
                            {
                                LogApp.Log4Net.WriteLog("New Event Dequeue Received:" + objMsg.Msg, LogApp.LogType.MaxLog);
                            }
                            // Only the literal "#SERVER#" prefix is removed. For example,
                            // "#SERVER#ABC" becomes "ABC".
                            objMsg.Msg = objMsg.Msg.Substring("#SERVER#".Length);
                            FormMain.controller.ACDTab_Controller.onMessageProcess_vACD(objMsg.Msg, objMsg.Creation);
                            if (objMsg.Msg.Contains("HRT_BEAT") == false)
                            {
                                LogApp.Log4Net.WriteLog("New Event Processed:" + objMsg.Msg, LogApp.LogType.MaxLog);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Clearing both the flag and the token makes the running handler leave its loops within
        /// one 5 ms poll. Any queued messages stay in the static list.
        /// </summary>
        public void StopQueue()
        {
            try
            {
                isQueueRunning = false;
                ThreadID = 0;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion
    }
}
