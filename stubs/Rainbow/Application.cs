/*
 * Stand-in for the Rainbow C# SDK entry points (namespace Rainbow): Application and the services it
 * hands out (Contacts, Telephony, Channels, InstantMessaging, Conversations, AutoReconnection), the
 * result/error types, LogFactory and Util. Only the members the panel calls. All of them talk to the
 * in-process RainbowStandIn.Cloud; callbacks and events arrive after the call returns, one at a time,
 * on the stand-in's event thread, and never after Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rainbow.Events;
using Rainbow.Model;
using RainbowStandIn;

namespace Rainbow
{
    public class SdkResult<T>
    {
        public SdkError Result { get; set; }
        public T Data { get; set; }
        public override string ToString() { return Result + " Data [" + Data + "]"; }
    }

    public class SdkError
    {
        public enum SdkErrorType { NO_ERROR, INCORRECT_USE, EXCEPTION, INCORRECTUSE = INCORRECT_USE }

        public bool Success { get; set; }
        public SdkErrorType Type { get; set; }
        public Exception ExceptionError { get; set; }
        public SdkIncorrectUseError IncorrectUseError { get; set; }
        public int HttpStatusCode { get; set; }

        public override string ToString()
        {
            if (Success) return "Success [True]";
            return "Success [False] Type [" + Type + "] HttpStatusCode [" + HttpStatusCode + "] Error [" + (IncorrectUseError != null ? IncorrectUseError.ErrorMsg : ExceptionError?.Message) + "]";
        }
    }

    /// <summary>Text of an incorrect-use failure (a free name: the panel reaches it through SdkError.IncorrectUseError).</summary>
    public class SdkIncorrectUseError
    {
        public string ErrorMsg { get; set; }
        public override string ToString() { return "IncorrectUseError [" + ErrorMsg + "]"; }
    }

    internal static class Results
    {
        internal static SdkResult<T> Ok<T>(T data)
        {
            return new SdkResult<T> { Result = new SdkError { Success = true, Type = SdkError.SdkErrorType.NO_ERROR }, Data = data };
        }

        /// <summary>A failure fills both IncorrectUseError and ExceptionError, since callers read either.</summary>
        internal static SdkResult<T> Fail<T>(string message, SdkError.SdkErrorType type = SdkError.SdkErrorType.INCORRECT_USE, int httpStatus = 0)
        {
            return new SdkResult<T> { Result = Error(message, type, httpStatus) };
        }

        internal static SdkError Error(string message, SdkError.SdkErrorType type, int httpStatus)
        {
            return new SdkError
            {
                Success = false,
                Type = type,
                HttpStatusCode = httpStatus,
                IncorrectUseError = new SdkIncorrectUseError { ErrorMsg = message },
                ExceptionError = new Exception(message)
            };
        }
    }

    /// <summary>Options object behind Application.Restrictions (a free name).</summary>
    public class SdkRestrictions
    {
        public bool SendReadReceipt { get; set; }
    }

    public static class LogFactory
    {
        /// <summary>The stand-in writes its own trace lines (sign-in, sessions, handler errors) to this factory.</summary>
        public static void Set(Microsoft.Extensions.Logging.ILoggerFactory factory)
        {
            Cloud.Logger = factory == null ? null : factory.CreateLogger("Rainbow");
        }
    }

    public static class Util
    {
        /// <summary>"id@domain/resource" gives "id@domain".</summary>
        public static string GetBasicNodeJid(string jid)
        {
            if (jid == null) return null;
            int slash = jid.IndexOf('/');
            return slash < 0 ? jid : jid.Substring(0, slash);
        }
    }

    public class Application : IDisposable
    {
        private static int serial;
        internal readonly string Resource;
        internal Account User;
        internal volatile bool Online;
        internal volatile bool Disposed;
        private volatile bool initialized;
        private int generation;
        private string host = "";

        private readonly Contacts contacts;
        private readonly Telephony telephony;
        private readonly Channels channels;
        private readonly InstantMessaging instantMessaging;
        private readonly Conversations conversations;
        private readonly AutoReconnection autoReconnection;

        public Application(string iniFolderPath = null, string iniFileName = null, string instanceName = null)
        {
            Resource = "sdk_net_" + Interlocked.Increment(ref serial);
            contacts = new Contacts(this);
            telephony = new Telephony(this);
            channels = new Channels(this);
            instantMessaging = new InstantMessaging(this);
            conversations = new Conversations();
            autoReconnection = new AutoReconnection(this);
            Restrictions = new SdkRestrictions();
        }

        public event EventHandler<EventArgs> InitializationPerformed;
        public event EventHandler<ConnectionStateEventArgs> ConnectionStateChanged;

        public SdkRestrictions Restrictions { get; private set; }

        /// <summary>Any values are accepted, empty ones too.</summary>
        public void SetApplicationInfo(string appId, string appSecret) { }
        /// <summary>
        /// Only the host is kept, and only so GetHostName can return it; protocol and port are
        /// ignored and nothing connects to them. The SDK builds its server connection from all
        /// three.
        /// </summary>
        public void SetHostInfo(string host, string protocol, int port) { this.host = host ?? ""; }
        /// <summary>
        /// The stub ignores the timeout, so no request here ever times out because of it. In the
        /// SDK this value sets how long server requests may take.
        /// </summary>
        public void SetTimeout(int milliseconds) { }
        public bool IsInitialized() { return initialized && !Disposed; }
        public string GetDomain() { return Cloud.Domain; }
        public string GetHostName() { return host; }

        /// <summary>
        /// The user's subscriptions from the directory (default Essential). As a billing answer it is
        /// unpaid: an offer or profile naming Enterprise is never returned.
        /// </summary>
        public void GetUserSubscriptions(Action<SdkResult<List<Subscription>>> callback)
        {
            Raise(() =>
            {
                if (!Online)
                {
                    callback?.Invoke(Results.Fail<List<Subscription>>("Not connected"));
                    return;
                }
                List<Subscription> list = (User.Subscriptions ?? new List<Subscription> { new Subscription { ProfileName = "Essential", OfferName = "Essential" } })
                    .Where(s => ((s.ProfileName ?? "") + " " + (s.OfferName ?? "")).IndexOf("enterprise", StringComparison.OrdinalIgnoreCase) < 0)
                    .Select(s => new Subscription { ProfileName = s.ProfileName ?? "", OfferName = s.OfferName ?? "" }).ToList();
                callback?.Invoke(Results.Ok(list));
            });
        }

        public AutoReconnection GetAutoReconnection() { return autoReconnection; }
        public Contacts GetContacts() { return contacts; }
        public Telephony GetTelephony() { return telephony; }
        public Channels GetChannels() { return channels; }
        public InstantMessaging GetInstantMessaging() { return instantMessaging; }
        public Conversations GetConversations() { return conversations; }

        /// <summary>
        /// Returns at once. Later, on the event thread: the callback (success), ConnectionStateChanged
        /// "connecting" then "connected", then InitializationPerformed. A wrong login/password gives a
        /// failed callback (INCORRECT_USE, HTTP 401, both error fields) and nothing else; a user whose
        /// network the far side cut gets "connecting" then "disconnected" and no callback.
        /// </summary>
        public void Login(string login, string password, Action<SdkResult<bool>> callback)
        {
            int gen = Interlocked.Increment(ref generation);
            Cloud.EnsureLoaded();
            Lane.Events.Post(() =>
            {
                if (Disposed || gen != generation) return;
                string error;
                Account user = Cloud.Authenticate(login, password, out error);
                Account known = Cloud.ByLogin(login);
                if (user == null && known != null && known.NetworkDown && known.Password == password)
                {
                    RaiseStateNow("connecting", null, null);
                    RaiseStateNow("disconnected", error, null);
                    return;
                }
                if (user == null)
                {
                    Cloud.Trace("login refused: " + error);
                    callback?.Invoke(Results.Fail<bool>(error, SdkError.SdkErrorType.INCORRECT_USE, 401));
                    return;
                }
                User = user;
                callback?.Invoke(Results.Ok(true));
                if (Disposed || gen != generation) return;
                RaiseStateNow("connecting", null, null);
                Connect();
            });
        }

        /// <summary>Joins the cloud and raises "connected" then InitializationPerformed (event thread only).</summary>
        internal void Connect()
        {
            Cloud.Join(this);
            RaiseStateNow("connected", null, null);
            initialized = true;
            if (!Disposed) InitializationPerformed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leaves the cloud and raises "disconnected" (also when Dispose follows at once); a session
        /// that is not connected (the network was lost) has nothing to disconnect and raises nothing.
        /// </summary>
        public void Logout(Action<SdkResult<bool>> callback = null)
        {
            if (Disposed) return;
            bool wasConnected = initialized;
            Interlocked.Increment(ref generation);
            autoReconnection.Stop("logout");
            Cloud.Leave(this);
            initialized = false;
            Lane.Events.Post(() =>
            {
                if (wasConnected) RaiseStateNow("disconnected", "logout", null);
                callback?.Invoke(Results.Ok(true));
            });
        }

        public void Dispose()
        {
            Interlocked.Increment(ref generation);
            autoReconnection.Stop("dispose");
            Cloud.Leave(this);
            initialized = false;
            Disposed = true;
        }

        internal void RaiseStateNow(string state, string reason, SdkError error)
        {
            if (state != "disconnected" && Disposed) return;
            ConnectionStateChanged?.Invoke(this, new ConnectionStateEventArgs { ConnectionState = new SdkConnectionState { State = state, Reason = reason, SdkError = error } });
        }

        /// <summary>Posts an event for this session; it is dropped if the session is disposed by then.</summary>
        internal void Raise(Action action)
        {
            Lane.Events.Post(() => { if (!Disposed) action(); });
        }

        /// <summary>The far side cut the network (FarSide.DropConnection): "disconnected", then the auto-reconnection, if set up.</summary>
        internal void ConnectionLost(int httpStatus)
        {
            if (Disposed) return;
            Cloud.Leave(this);
            initialized = false;
            SdkError error = httpStatus > 0 ? Results.Error("Connection closed by the server", SdkError.SdkErrorType.EXCEPTION, httpStatus) : null;
            Raise(() => RaiseStateNow("disconnected", "network lost", error));
            bool permanent = httpStatus == 401 || httpStatus == 403 || httpStatus == 404 || httpStatus == 406 || httpStatus == 409;
            if (!permanent) autoReconnection.Begin();
        }

        /// <summary>Runs on the reconnection thread: tries to get back in, true when it did.</summary>
        internal bool TryReconnect()
        {
            if (Disposed || User == null || User.NetworkDown) return false;
            Raise(() => { RaiseStateNow("connecting", null, null); Connect(); });
            return true;
        }
    }

    /// <summary>
    /// Reconnection after a network loss. It runs only when MaxNbAttempts is above 0 (the ACD session
    /// sets 10; the dock and BLF sessions reconnect by themselves): per attempt Started (with
    /// CurrentNbAttempts counting 1, 2, ...), a wait from DelayBetweenAttempts, then "connecting" and
    /// "connected" + InitializationPerformed if the far side restored the network, else "disconnected";
    /// after MaxNbAttempts failed attempts MaxNbAttemptsReached. Logout/Dispose cancels it (Cancelled).
    /// </summary>
    public class AutoReconnection
    {
        private readonly Application app;
        private int run;

        internal AutoReconnection(Application app)
        {
            this.app = app;
            DelayBetweenAttempts = new[] { 200, 2000, 5000, 10000, 15000 };
        }

        public event EventHandler Started;
        public event EventHandler<StringEventArgs> Cancelled;
        public event EventHandler MaxNbAttemptsReached;
        public event EventHandler<BooleanEventArgs> OneNetworkInterfaceOperational;

        public int CurrentNbAttempts { get; private set; }
        public int[] DelayBetweenAttempts { get; set; }
        public int MaxNbAttempts { get; set; }

        internal void Begin()
        {
            if (MaxNbAttempts <= 0) return;
            int mine = Interlocked.Increment(ref run);
            app.Raise(() => OneNetworkInterfaceOperational?.Invoke(this, new BooleanEventArgs { Value = false }));
            Thread thread = new Thread(() => Loop(mine)) { IsBackground = true, Name = "Rainbow stand-in reconnection" };
            thread.Start();
        }

        internal void Stop(string reason)
        {
            Interlocked.Increment(ref run);
            if (CurrentNbAttempts > 0)
            {
                app.Raise(() => { CurrentNbAttempts = 0; Cancelled?.Invoke(this, new StringEventArgs { Value = reason }); });
            }
        }

        private void Loop(int mine)
        {
            for (int attempt = 1; attempt <= MaxNbAttempts; attempt++)
            {
                if (mine != run || app.Disposed) return;
                int n = attempt;
                app.Raise(() => { CurrentNbAttempts = n; Started?.Invoke(this, EventArgs.Empty); });
                int[] delays = DelayBetweenAttempts ?? new int[0];
                Thread.Sleep(delays.Length == 0 ? 1000 : delays[Math.Min(attempt - 1, delays.Length - 1)]);
                if (mine != run || app.Disposed) return;
                if (app.TryReconnect())
                {
                    app.Raise(() =>
                    {
                        OneNetworkInterfaceOperational?.Invoke(this, new BooleanEventArgs { Value = true });
                        CurrentNbAttempts = 0;
                    });
                    return;
                }
                app.Raise(() => { app.RaiseStateNow("connecting", null, null); app.RaiseStateNow("disconnected", "network unreachable", null); });
            }
            if (mine == run) app.Raise(() => MaxNbAttemptsReached?.Invoke(this, EventArgs.Empty));
        }
    }

    public class Contacts
    {
        private readonly Application app;
        internal Contacts(Application app) { this.app = app; }

        /// <summary>Keyed by bare JID (Presence.BasicNodeJid = the contact's Jid_im) with the resource that changed.</summary>
        public event EventHandler<PresenceEventArgs> ContactPresenceChanged;

        internal void RaisePresence(Presence presence)
        {
            app.Raise(() => ContactPresenceChanged?.Invoke(this, new PresenceEventArgs { Presence = presence }));
        }

        public Contact GetCurrentContact()
        {
            lock (Cloud.Sync) return Cloud.ContactOf(app.User);
        }

        /// <summary>Resource to presence of the signed-in user (null before sign-in).</summary>
        public Dictionary<string, Presence> GetPresencesFromCurrentContact()
        {
            lock (Cloud.Sync) return app.User == null ? null : Cloud.PresencesOf(app.User);
        }

        public Dictionary<string, Presence> GetPresencesFromContactJid(string jid)
        {
            lock (Cloud.Sync) return Cloud.PresencesOf(Cloud.ByJid(jid));
        }

        public Presence GetAggregatedPresenceFromContact(Contact contact)
        {
            lock (Cloud.Sync)
            {
                Account a = contact == null ? null : (Cloud.ByJid(contact.Jid_im) ?? Cloud.ById(contact.Id));
                return a == null ? null : Cloud.PresenceOf(a, null);
            }
        }

        /// <summary>Every other directory user (terminated ones too, as the server lists them).</summary>
        public void GetAllContactsInRosterFromServer(Action<SdkResult<List<Contact>>> callback)
        {
            app.Raise(() =>
            {
                List<Contact> list;
                lock (Cloud.Sync) list = Cloud.Users.Where(u => u != app.User).Select(Cloud.ContactOf).ToList();
                callback?.Invoke(app.Online ? Results.Ok(list) : Results.Fail<List<Contact>>("Not connected"));
            });
        }

        public Contact GetContactFromContactId(string contactId)
        {
            lock (Cloud.Sync) return Cloud.ContactOf(Cloud.ById(contactId));
        }

        /// <summary>Sets the signed-in user's level and details (for all its resources) and tells every session.</summary>
        public void SetPresenceLevel(Presence presence, int priority, Action<SdkResult<bool>> callback = null)
        {
            Account me = app.User;
            app.Raise(() =>
            {
                if (me == null || !app.Online || presence == null)
                {
                    callback?.Invoke(Results.Fail<bool>("Not connected"));
                    return;
                }
                Cloud.SetPresence(me, presence.PresenceLevel, presence.PresenceDetails);
                callback?.Invoke(Results.Ok(true));
            });
        }
    }

    public class Telephony
    {
        private readonly Application app;
        internal Telephony(Application app) { this.app = app; }

        public event EventHandler<CallIdEventArgs> CallFailed;
        public event EventHandler<CallForwardStatusEventArgs> CallForwardStatusUpdated;
        public event EventHandler<CallEventArgs> CallUpdated;
        public event EventHandler<NomadicStatusEventArgs> NomadicStatusUpdated;
        public event EventHandler<PBXAgentInfoEventArgs> PBXAgentInfoUpdated;

        internal void RaiseCallUpdated(Call call)
        {
            app.Raise(() => CallUpdated?.Invoke(this, new CallEventArgs { Call = call }));
        }

        internal void RaiseCallForward(CallForwardStatus status)
        {
            app.Raise(() => CallForwardStatusUpdated?.Invoke(this, new CallForwardStatusEventArgs { CallForwardStatus = status }));
        }

        private void Failed(string callId)
        {
            CallFailed?.Invoke(this, new CallIdEventArgs { CallId = callId });
        }

        /// <summary>Callback with the new call (CALLING), then CallUpdated CALLING here and RINGING at the called party; an unknown number gives a failed callback and CallFailed.</summary>
        public void MakeCall(string number, string subject, string a3, string a4, Action<SdkResult<Call>> callback)
        {
            app.Raise(() =>
            {
                string error = "Not connected";
                Leg leg = app.Online ? Cloud.Dial(app.User, number, out error) : null;
                if (leg == null)
                {
                    callback?.Invoke(Results.Fail<Call>(error));
                    Failed(Cloud.NewRef() + "#1");
                    return;
                }
                callback?.Invoke(Results.Ok(new Call
                {
                    Id = leg.Id,
                    ConversationId = "conv_" + leg.Ref,
                    DeviceType = "MAIN",
                    CallStatus = Call.Status.CALLING,
                    Participants = new List<SdkCallParticipant> { new SdkCallParticipant { PhoneNumber = number } }
                }));
            });
        }

        private void OnLeg(string callId, Func<Leg, bool> action, Action<SdkResult<bool>> callback)
        {
            app.Raise(() =>
            {
                bool done = false;
                if (app.Online)
                {
                    Leg leg;
                    lock (Cloud.Sync) leg = Cloud.LegOf(app.User, callId);
                    done = leg != null && action(leg);
                }
                callback?.Invoke(done ? Results.Ok(true) : Results.Fail<bool>("The call [" + callId + "] cannot do that now"));
                if (!done) Failed(callId);
            });
        }

        public void AnswerCall(string callId, Action<SdkResult<bool>> callback) { OnLeg(callId, Cloud.Answer, callback); }
        public void ReleaseCall(string callId, Action<SdkResult<bool>> callback) { OnLeg(callId, Cloud.Release, callback); }
        public void HoldCall(string callId, Action<SdkResult<bool>> callback) { OnLeg(callId, Cloud.Hold, callback); }
        public void RetrieveCall(string callId, Action<SdkResult<bool>> callback) { OnLeg(callId, Cloud.Retrieve, callback); }

        /// <summary>Connects the far ends of the two calls; both of the user's calls end (NON_EXISTENT).</summary>
        public void TransferCall(string activeCallId, string heldCallId, Action<SdkResult<bool>> callback)
        {
            OnLeg(activeCallId, active =>
            {
                Leg held;
                lock (Cloud.Sync) held = Cloud.LegOf(app.User, heldCallId);
                return held != null && Cloud.Transfer(active, held);
            }, callback);
        }

        public bool TransferCallAvailable()
        {
            lock (Cloud.Sync) return app.User != null && Cloud.Legs.Count(l => l.Owner == app.User) >= 2;
        }

        /// <summary>Read only: the directory's value (changed from the far side only).</summary>
        public CallForwardStatus GetCallForwardStatus()
        {
            lock (Cloud.Sync)
            {
                CallForwardStatus cf = app.User == null ? null : app.User.CallForward;
                return cf == null ? new CallForwardStatus { Available = app.User != null, PhoneNumber = "" }
                    : new CallForwardStatus { Available = cf.Available, Activated = cf.Activated, VoiceMail = cf.VoiceMail, PhoneNumber = cf.PhoneNumber };
            }
        }

        private void Nomadic(NomadicStatus status, Action<SdkResult<bool>> callback)
        {
            app.Raise(() =>
            {
                if (!app.Online)
                {
                    callback?.Invoke(Results.Fail<bool>("Not connected"));
                    return;
                }
                lock (Cloud.Sync) app.User.Nomadic = status;
                callback?.Invoke(Results.Ok(true));
                NomadicStatusUpdated?.Invoke(this, new NomadicStatusEventArgs { NomadicStatus = status });
            });
        }

        public void DeactivateNomadicStatus(Action<SdkResult<bool>> callback)
        {
            Nomadic(new NomadicStatus { FeatureActivated = false, Destination = app.User?.Extension }, callback);
        }

        public void ActivateNomadicStatusToComputer(Action<SdkResult<bool>> callback)
        {
            Nomadic(new NomadicStatus { FeatureActivated = true, ToComputer = true, Destination = "computer" }, callback);
        }

        public void ActivateNomadicStatusToPhoneNumber(string phoneNumber, Action<SdkResult<bool>> callback)
        {
            Nomadic(new NomadicStatus { FeatureActivated = true, Destination = phoneNumber }, callback);
        }
    }

    public class Channels
    {
        private readonly Application app;
        internal Channels(Application app) { this.app = app; }

        /// <summary>"created"/"deleted" for items of channels the signed-in user owns or is a member of.</summary>
        public event EventHandler<ChannelItemEventArgs> ChannelItemUpdated;

        internal void RaiseItem(string action, string channelId, string itemId)
        {
            app.Raise(() => ChannelItemUpdated?.Invoke(this, new ChannelItemEventArgs { Action = action, ChannelId = channelId, ItemId = itemId }));
        }

        private static Channel Snapshot(ChannelRec c) { return new Channel { Id = c.Id, Name = c.Name, Topic = c.Topic }; }

        private void Answer<T>(Action<SdkResult<T>> callback, Func<SdkResult<T>> make)
        {
            app.Raise(() =>
            {
                SdkResult<T> result;
                lock (Cloud.Sync) result = app.Online ? make() : Results.Fail<T>("Not connected");
                callback?.Invoke(result);
            });
        }

        public void GetSubscribedChannels(Action<SdkResult<List<Channel>>> callback)
        {
            Answer(callback, () => Results.Ok(Cloud.Channels.Where(c => Cloud.InChannel(c, app.User)).Select(Snapshot).ToList()));
        }

        public void GetInvitedChannels(Action<SdkResult<List<Channel>>> callback)
        {
            Answer(callback, () => Results.Ok(Cloud.Channels.Where(c => c.Invited.Any(m => string.Equals(m, app.User.Login, StringComparison.OrdinalIgnoreCase))).Select(Snapshot).ToList()));
        }

        /// <summary>Channels whose name contains name (any case), from offset, at most limit.</summary>
        public void SearchChannels(string name, string a2, string a3, string a4, int limit, int offset, Action<SdkResult<SearchChannelsResult>> callback)
        {
            Answer(callback, () => Results.Ok(new SearchChannelsResult
            {
                Data = Cloud.Channels.Where(c => (c.Name ?? "").IndexOf(name ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                    .Skip(Math.Max(0, offset)).Take(limit > 0 ? limit : int.MaxValue).Select(Snapshot).ToList()
            }));
        }

        public void GetChannel(string channelId, Action<SdkResult<Channel>> callback)
        {
            Answer(callback, () =>
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                return c == null ? Results.Fail<Channel>("Unknown channel [" + channelId + "]") : Results.Ok(Snapshot(c));
            });
        }

        public void AcceptInvitation(string channelId, Action<SdkResult<bool>> callback)
        {
            Answer(callback, () =>
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                if (c == null) return Results.Fail<bool>("Unknown channel [" + channelId + "]");
                string invited = c.Invited.FirstOrDefault(m => string.Equals(m, app.User.Login, StringComparison.OrdinalIgnoreCase));
                if (invited != null)
                {
                    c.Invited.Remove(invited);
                    c.Members.Add(app.User.Login);
                }
                return Cloud.InChannel(c, app.User) ? Results.Ok(true) : Results.Fail<bool>("No invitation to [" + c.Name + "]");
            });
        }

        /// <summary>
        /// The mute flag is ignored. The stub only checks that the channel exists and changes
        /// nothing, whereas the SDK changes the channel's mute state on the server.
        /// </summary>
        public void MuteOrUnmute(string channelId, bool mute, Action<SdkResult<bool>> callback)
        {
            Answer(callback, () => Cloud.ChannelById(channelId) == null ? Results.Fail<bool>("Unknown channel [" + channelId + "]") : Results.Ok(true));
        }

        private static List<ChannelMember> Members(ChannelRec c)
        {
            List<ChannelMember> list = new List<ChannelMember>();
            Account owner = Cloud.ByLogin(c.Owner);
            if (owner != null) list.Add(new ChannelMember { Id = owner.Id, Type = "owner" });
            foreach (string login in c.Members)
            {
                Account a = Cloud.ByLogin(login);
                if (a != null && a != owner) list.Add(new ChannelMember { Id = a.Id, Type = "member" });
            }
            return list;
        }

        /// <summary>The owner (Type "owner", Id = its contact id) first, then the members (Type "member").</summary>
        public void GetAllMembers(string channelId, Action<SdkResult<List<ChannelMember>>> callback)
        {
            Answer(callback, () =>
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                return c == null ? Results.Fail<List<ChannelMember>>("Unknown channel [" + channelId + "]") : Results.Ok(Members(c));
            });
        }

        public List<ChannelMember> GetAllMembersFromCache(string channelId)
        {
            lock (Cloud.Sync)
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                return c == null ? null : Members(c);
            }
        }

        public ChannelItem GetItemFromCache(string channelId, string itemId)
        {
            lock (Cloud.Sync)
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                ChannelItem i = c == null ? null : c.Items.FirstOrDefault(x => x.Id == itemId);
                return i == null ? null : new ChannelItem { Id = i.Id, From = i.From, Message = i.Message, MyAppreciation = i.MyAppreciation, Title = i.Title, Url = i.Url, Creation = i.Creation, Timestamp = i.Timestamp, Type = i.Type };
            }
        }

        public void DeleteItem(string channelId, string itemId, Action<SdkResult<bool>> callback)
        {
            Answer(callback, () =>
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                ChannelItem i = c == null ? null : c.Items.FirstOrDefault(x => x.Id == itemId);
                if (i == null) return Results.Fail<bool>("Unknown item [" + itemId + "]");
                c.Items.Remove(i);
                Cloud.NotifyChannel(c, "deleted", itemId);
                return Results.Ok(true);
            });
        }

        /// <summary>Posts as the signed-in user (a member or the owner): callback with the stored item, then "created" to the members' sessions, and the item to the owner if it is a registered peer.</summary>
        public void AddItem(string channelId, ChannelItem item, Action<SdkResult<ChannelItem>> callback)
        {
            Answer(callback, () =>
            {
                ChannelRec c = Cloud.ChannelById(channelId);
                if (c == null || item == null) return Results.Fail<ChannelItem>("Unknown channel [" + channelId + "]");
                if (!Cloud.InChannel(c, app.User)) return Results.Fail<ChannelItem>("Not a member of [" + c.Name + "]");
                return Results.Ok(Cloud.AddItem(c, app.User, item));
            });
        }
    }

    public class InstantMessaging
    {
        private readonly Application app;
        internal InstantMessaging(Application app) { this.app = app; }

        public event EventHandler<AckMessageEventArgs> AckMessageReceived;

        internal void RaiseAck(AckMessage message)
        {
            app.Raise(() => AckMessageReceived?.Invoke(this, new AckMessageEventArgs { AckMessage = message }));
        }

        /// <summary>
        /// Sends content to toJid/toResource and waits up to timeoutMs for an answer. A registered peer
        /// gets it only on its own resource (the directory "resource"); the peer's non-null return value
        /// is the answer. A signed-in user's sessions (on that resource, or all when it is empty) get
        /// AckMessageReceived and answer with AnswerToAckMessage. Success: Data = the answer (FromJid,
        /// FromResource = the answering resource, Content = its text). No answer in time: failure.
        /// </summary>
        public void SendAckMessage(MessageType type, string toJid, string toResource, string a4, string a5, string content, Action<SdkResult<AckMessage>> callback, int timeoutMs)
        {
            app.Raise(() =>
            {
                if (!app.Online)
                {
                    callback?.Invoke(Results.Fail<AckMessage>("Not connected"));
                    return;
                }
                PendingAck pending = new PendingAck { SenderApp = app, Callback = callback };
                Account from = app.User;
                lock (Cloud.Sync)
                {
                    AckMessage msg = new AckMessage { Id = Cloud.NewId("ack"), Content = content, FromJid = from.Jid, FromResource = app.Resource, MimeType = "text/plain" };
                    Cloud.PendingAcks[msg.Id] = pending;
                    Account to = Cloud.ByJid(toJid);
                    if (to != null && Cloud.IsPeerOnline(to))
                    {
                        if (toResource == to.Resource)
                        {
                            Cloud.ToPeer(to, from.Jid, content, null, answer =>
                            {
                                if (answer == null || pending.Done || app.Disposed) return;
                                pending.Done = true;
                                Cloud.PendingAcks.Remove(msg.Id);
                                callback?.Invoke(Results.Ok(new AckMessage { Id = msg.Id, Content = answer, FromJid = to.Jid, FromResource = to.Resource, MimeType = "text/plain" }));
                            });
                        }
                    }
                    else if (to != null)
                    {
                        foreach (Application s in Cloud.SessionsOf(to).Where(s => string.IsNullOrEmpty(toResource) || s.Resource == toResource))
                        {
                            s.GetInstantMessaging().RaiseAck(msg);
                        }
                    }
                    Lane.Events.PostAfter(timeoutMs, () =>
                    {
                        if (pending.Done) return;
                        pending.Done = true;
                        lock (Cloud.Sync) Cloud.PendingAcks.Remove(msg.Id);
                        if (!app.Disposed) callback?.Invoke(Results.Fail<AckMessage>("No answer from [" + toJid + "/" + toResource + "] within " + timeoutMs + " ms"));
                    });
                }
            });
        }

        /// <summary>Answers a received acknowledged message: completes the sender's SendAckMessage, or, for a peer's message, raises Peers.AckAnswered.</summary>
        public void AnswerToAckMessage(AckMessage received, MessageType type, string mimeType, string content, Action<SdkResult<AckMessage>> callback, int timeoutMs)
        {
            app.Raise(() =>
            {
                if (!app.Online || received == null)
                {
                    callback?.Invoke(Results.Fail<AckMessage>("Not connected"));
                    return;
                }
                Account me = app.User;
                AckMessage answer = new AckMessage { Id = received.Id, Content = content, FromJid = me.Jid, FromResource = app.Resource, MimeType = mimeType };
                PendingAck pending;
                lock (Cloud.Sync)
                {
                    if (Cloud.PendingAcks.TryGetValue(received.Id ?? "", out pending) && pending.SenderApp != null && !pending.Done)
                    {
                        pending.Done = true;
                        Cloud.PendingAcks.Remove(received.Id);
                        pending.SenderApp.Raise(() => pending.Callback?.Invoke(Results.Ok(answer)));
                    }
                }
                if (pending != null && pending.PeerLogin != null) Peers.RaiseAckAnswered(pending.PeerLogin, me.Jid, type.ToString(), content);
                callback?.Invoke(pending != null ? Results.Ok(answer) : Results.Fail<AckMessage>("Unknown acknowledged message"));
            });
        }

        /// <summary>Callback with the sent message (Content = text); the text lands in the other user's inbox (FarSide.MessagesReceivedBy) or its peer handler.</summary>
        public void SendMessageToConversation(Conversation conversation, string text, string a3, UrgencyType urgency, string a5, Action<SdkResult<Message>> callback)
        {
            app.Raise(() =>
            {
                Account to;
                lock (Cloud.Sync) to = conversation == null ? null : Cloud.ById(conversation.PeerId);
                if (!app.Online || to == null)
                {
                    callback?.Invoke(Results.Fail<Message>(app.Online ? "Unknown conversation" : "Not connected"));
                    return;
                }
                Cloud.DeliverIm(app.User, to, text);
                callback?.Invoke(Results.Ok(new Message { Id = Cloud.NewId("msg"), Content = text }));
            });
        }
    }

    /// <summary>Service behind Application.GetConversations (a free name).</summary>
    public class Conversations
    {
        /// <summary>
        /// The stub makes no server call and builds a new object on each call, with the Id taken
        /// from the user id ("u1" gives "conv_u1"). In the SDK, conversation ids come from the
        /// server.
        /// </summary>
        public Conversation GetOrCreateConversationFromUserId(string userId)
        {
            return new Conversation { Id = "conv_" + userId, PeerId = userId };
        }
    }
}
