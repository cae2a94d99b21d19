/*
 * Stand-in for the Rainbow cloud behind the C# SDK: the in-process "server" that every
 * Rainbow.Application of this process talks to. It holds the directory (users, passwords, contact
 * fields, phone numbers, presences, channels; loaded once per process from directory.json), the
 * signed-in sessions, a small PBX over the directory numbers, acknowledged messages and channel items.
 * Events and callbacks are delivered one at a time on one worker thread (Lane.Events); registered
 * peers (RainbowStandIn.Peers) are called on their own thread (Lane.Peer).
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Rainbow;
using Rainbow.Events;
using Rainbow.Model;

namespace RainbowStandIn
{
    /// <summary>One worker thread running posted actions in order.</summary>
    internal sealed class Lane
    {
        internal static readonly Lane Events = new Lane("Rainbow stand-in events");
        internal static readonly Lane Peer = new Lane("Rainbow stand-in peers");

        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private int pending;

        private Lane(string name)
        {
            Thread thread = new Thread(Run) { IsBackground = true, Name = name };
            thread.Start();
        }

        internal void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        internal void PostAfter(int milliseconds, Action action)
        {
            Task.Delay(Math.Max(0, milliseconds)).ContinueWith(t => Post(action));
        }

        internal bool WaitIdle(int timeoutMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (Volatile.Read(ref pending) > 0)
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(10);
            }
            return true;
        }

        private void Run()
        {
            foreach (Action action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception ex) { Cloud.Trace("handler threw: " + ex); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }
    }

    internal class DirectoryData
    {
        public string Domain { get; set; }
        public List<Account> Users { get; set; }
        public List<ChannelRec> Channels { get; set; }
    }

    internal class DirPhone
    {
        public string Number { get; set; }
        public string InternalNumber { get; set; }
        public string ShortNumber { get; set; }
        public string Type { get; set; }
        public string DeviceType { get; set; }
        public string DeviceName { get; set; }
        public string PbxId { get; set; }
        public string SystemId { get; set; }
        public bool IsFromSystem { get; set; }
    }

    /// <summary>A directory user, as in directory.json, plus its live state.</summary>
    internal class Account
    {
        public string Id { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string NickName { get; set; }
        public string Title { get; set; }
        public string JobTitle { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public bool Terminated { get; set; }
        public string Presence { get; set; } = "online";
        public string Details { get; set; } = "";
        public string PhoneState { get; set; }
        public string Resource { get; set; }
        public int AutoAnswerMs { get; set; }
        public List<DirPhone> PhoneNumbers { get; set; } = new List<DirPhone>();
        public List<Subscription> Subscriptions { get; set; }
        public CallForwardStatus CallForward { get; set; }

        [JsonIgnore] public string Jid;
        [JsonIgnore] public bool NetworkDown;
        [JsonIgnore] public string LastPhoneState;
        /// <summary>Last nomadic setting made by one of the user's sessions.</summary>
        [JsonIgnore] public NomadicStatus Nomadic;
        [JsonIgnore] public List<KeyValuePair<string, string>> Inbox = new List<KeyValuePair<string, string>>();

        /// <summary>The PBX extension (IsFromSystem + InternalNumber), else the first number.</summary>
        internal string Extension
        {
            get
            {
                DirPhone pbx = PhoneNumbers.FirstOrDefault(p => p.IsFromSystem && !string.IsNullOrEmpty(p.InternalNumber));
                if (pbx != null) return pbx.InternalNumber;
                DirPhone any = PhoneNumbers.FirstOrDefault(p => !string.IsNullOrEmpty(p.Number));
                return any != null ? any.Number : null;
            }
        }
    }

    internal class ChannelRec
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Topic { get; set; }
        public string Owner { get; set; }
        public List<string> Members { get; set; } = new List<string>();
        public List<string> Invited { get; set; } = new List<string>();

        [JsonIgnore] public List<ChannelItem> Items = new List<ChannelItem>();
    }

    /// <summary>One party's side of a PBX call; its id is "ref#n" (n = 1 caller, 2 called party).</summary>
    internal class Leg
    {
        public string Ref;
        public int N;
        public Account Owner;
        public string OtherNumber;
        public Call.Status Status;
        public Leg Peer;
        public string Id { get { return Ref + "#" + N; } }
    }

    internal class PendingAck
    {
        public Application SenderApp;
        public Action<SdkResult<AckMessage>> Callback;
        public string PeerLogin;
        public bool Done;
    }

    internal static class Cloud
    {
        internal static readonly object Sync = new object();
        internal static string Domain = "standin.local";
        internal static List<Account> Users;
        internal static List<ChannelRec> Channels;
        internal static readonly List<Application> Sessions = new List<Application>();
        internal static readonly List<Leg> Legs = new List<Leg>();
        internal static readonly Dictionary<string, PendingAck> PendingAcks = new Dictionary<string, PendingAck>();
        internal static readonly Dictionary<string, Func<string, string, string, string>> PeerHandlers = new Dictionary<string, Func<string, string, string, string>>(StringComparer.OrdinalIgnoreCase);
        internal static Microsoft.Extensions.Logging.ILogger Logger;
        private static int nextRef = 100000;
        private static int nextId = 1;

        internal static void Trace(string text)
        {
            try { if (Logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(Logger, text); }
            catch (Exception) { }
        }

        internal static string NewId(string prefix) { return prefix + Interlocked.Increment(ref nextId); }

        #region Directory
        internal static void EnsureLoaded()
        {
            lock (Sync)
            {
                if (Users == null) Load(FarSide.DirectoryFile);
            }
        }

        /// <summary>Replaces the whole state by the directory in the file: sessions, calls, items and pending acks are dropped.</summary>
        internal static void Load(string path)
        {
            lock (Sync)
            {
                DirectoryData data = JsonConvert.DeserializeObject<DirectoryData>(File.ReadAllText(path));
                Domain = string.IsNullOrEmpty(data.Domain) ? "standin.local" : data.Domain;
                Users = data.Users ?? new List<Account>();
                Channels = data.Channels ?? new List<ChannelRec>();
                foreach (Account a in Users)
                {
                    if (string.IsNullOrEmpty(a.Id)) a.Id = NewId("user");
                    a.Jid = a.Id + "@" + Domain;
                    if (string.IsNullOrEmpty(a.Resource)) a.Resource = "desk_win_" + a.Id;
                    if (a.PhoneNumbers == null) a.PhoneNumbers = new List<DirPhone>();
                    if (string.IsNullOrEmpty(a.PhoneState)) a.PhoneState = a.Extension != null ? "EVT_CONNECTION_CLEARED" : "NOT_AVAILABLE";
                    a.LastPhoneState = a.PhoneState;
                    if (PeerHandlers.ContainsKey(a.Login ?? "")) a.Presence = "online";
                }
                foreach (ChannelRec c in Channels)
                {
                    if (string.IsNullOrEmpty(c.Id)) c.Id = NewId("channel");
                    if (c.Members == null) c.Members = new List<string>();
                    if (c.Invited == null) c.Invited = new List<string>();
                }
                foreach (Application app in Sessions) app.Online = false;
                Sessions.Clear();
                Legs.Clear();
                PendingAcks.Clear();
            }
        }

        internal static Account ByLogin(string login)
        {
            EnsureLoaded();
            return Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
        }

        internal static Account ByJid(string jid)
        {
            EnsureLoaded();
            string bare = Util.GetBasicNodeJid(jid);
            return Users.FirstOrDefault(u => string.Equals(u.Jid, bare, StringComparison.OrdinalIgnoreCase));
        }

        internal static Account ById(string id)
        {
            EnsureLoaded();
            return Users.FirstOrDefault(u => u.Id == id);
        }

        internal static string Digits(string number)
        {
            return number == null ? "" : new string(number.Where(ch => char.IsDigit(ch)).ToArray());
        }

        internal static Account ByNumber(string number)
        {
            EnsureLoaded();
            string wanted = Digits(number);
            if (wanted.Length == 0) return null;
            return Users.FirstOrDefault(u => !u.Terminated && u.PhoneNumbers.Any(p =>
                Digits(p.InternalNumber) == wanted || Digits(p.ShortNumber) == wanted || Digits(p.Number) == wanted));
        }

        internal static ChannelRec ChannelById(string idOrName)
        {
            EnsureLoaded();
            return Channels.FirstOrDefault(c => c.Id == idOrName) ?? Channels.FirstOrDefault(c => c.Name == idOrName);
        }

        internal static bool InChannel(ChannelRec c, Account a)
        {
            return a != null && (string.Equals(c.Owner, a.Login, StringComparison.OrdinalIgnoreCase)
                || c.Members.Any(m => string.Equals(m, a.Login, StringComparison.OrdinalIgnoreCase)));
        }

        internal static Contact ContactOf(Account a)
        {
            if (a == null) return null;
            return new Contact
            {
                Id = a.Id,
                CompanyId = a.CompanyId,
                CompanyName = a.CompanyName,
                DisplayName = string.IsNullOrEmpty(a.DisplayName) ? (a.FirstName + " " + a.LastName).Trim() : a.DisplayName,
                FirstName = a.FirstName,
                LastName = a.LastName,
                Jid_im = a.Jid,
                Jid_tel = "tel_" + a.Jid,
                JobTitle = a.JobTitle,
                LoginEmail = a.Login,
                NickName = a.NickName,
                Title = a.Title,
                State = a.Terminated ? "terminated" : "active",
                ShowPresence = true,
                IsTerminated = a.Terminated,
                PhoneNumbers = a.PhoneNumbers.Select(p => new PhoneNumber
                {
                    Number = p.Number,
                    InternalNumber = p.InternalNumber,
                    ShortNumber = p.ShortNumber,
                    Type = p.Type,
                    DeviceType = p.DeviceType,
                    DeviceName = p.DeviceName,
                    PbxId = p.PbxId,
                    SystemId = p.SystemId,
                    IsFromSystem = p.IsFromSystem
                }).ToList(),
                Emails = new List<EmailObject> { new EmailObject { Email = a.Login, Type = "work" } }
            };
        }
        #endregion

        #region Presence
        internal static List<Application> SessionsOf(Account a)
        {
            return Sessions.Where(s => s.User == a && s.Online).ToList();
        }

        internal static List<string> Resources(Account a)
        {
            List<string> list = SessionsOf(a).Select(s => s.Resource).ToList();
            if (a.Presence != "offline") list.Insert(0, a.Resource);
            return list;
        }

        internal static string PhoneStateOf(Account a)
        {
            List<Leg> legs = Legs.Where(l => l.Owner == a).ToList();
            if (legs.Any(l => l.Status == Call.Status.ACCEPTED || l.Status == Call.Status.LOCAL_HOLD || l.Status == Call.Status.REMOTE_HOLD)) return "EVT_ESTABLISHED";
            if (legs.Any(l => l.Status == Call.Status.CALLING || l.Status == Call.Status.RINGING)) return "EVT_SERVICE_INITIATED";
            return a.PhoneState;
        }

        internal static Presence PresenceOf(Account a, string resource)
        {
            List<string> resources = Resources(a);
            string level = resources.Count == 0 ? "offline" : a.Presence;
            return new Presence(a.Jid, resource ?? resources.FirstOrDefault() ?? a.Resource, true, DateTime.Now, level, level == "offline" ? "" : a.Details)
            {
                PresencePhoneState = PhoneStateOf(a)
            };
        }

        internal static Dictionary<string, Presence> PresencesOf(Account a)
        {
            Dictionary<string, Presence> dict = new Dictionary<string, Presence>();
            if (a == null) return dict;
            foreach (string r in Resources(a)) dict[r] = PresenceOf(a, r);
            return dict;
        }

        /// <summary>Tells every signed-in session that a's presence (on that resource) changed.</summary>
        internal static void NotifyPresence(Account a, string resource)
        {
            foreach (Application s in Sessions.Where(x => x.Online).ToList())
            {
                Presence p = PresenceOf(a, resource);
                s.GetContacts().RaisePresence(p);
            }
        }

        internal static void NotifyPhoneState(Account a)
        {
            string now = PhoneStateOf(a);
            if (now != a.LastPhoneState)
            {
                a.LastPhoneState = now;
                NotifyPresence(a, null);
            }
        }

        internal static void SetPresence(Account a, string level, string details)
        {
            lock (Sync)
            {
                a.Presence = string.IsNullOrEmpty(level) ? "online" : level;
                a.Details = details ?? "";
                NotifyPresence(a, null);
            }
        }
        #endregion

        #region Sessions
        internal static Account Authenticate(string login, string password, out string error)
        {
            lock (Sync)
            {
                Account a = ByLogin(login);
                error = null;
                // Credentials are checked in-process against the plain Password field of the
                // directory record, not by a login request to the Rainbow servers as in the real
                // SDK. A terminated account gets the same error text as a wrong password.
                if (a == null || a.Password != password || a.Terminated)
                {
                    error = "Invalid login or password for [" + login + "]";
                    return null;
                }
                // This stub attempts no connection: the unreachable-network failure comes only
                // from the NetworkDown flag on the account, not from a real network error.
                if (a.NetworkDown)
                {
                    error = "Network unreachable";
                    return null;
                }
                return a;
            }
        }

        internal static void Join(Application app)
        {
            lock (Sync)
            {
                Account a = app.User;
                bool wasOffline = Resources(a).Count == 0;
                if (!Sessions.Contains(app)) Sessions.Add(app);
                app.Online = true;
                if (a.Presence == "offline") a.Presence = "online";
                NotifyPresence(a, app.Resource);
                Trace("session " + app.Resource + " of " + a.Login + " joined" + (wasOffline ? " (user now online)" : ""));
            }
        }

        internal static void Leave(Application app)
        {
            lock (Sync)
            {
                if (!Sessions.Remove(app)) return;
                bool wasOnline = app.Online;
                app.Online = false;
                Account a = app.User;
                if (wasOnline && a != null && Resources(a).Count == 0) NotifyPresence(a, app.Resource);
            }
        }
        #endregion

        #region PBX
        internal static void Publish(Leg leg)
        {
            Call call = new Call
            {
                Id = leg.Id,
                ConversationId = "conv_" + leg.Ref,
                DeviceType = "MAIN",
                CallStatus = leg.Status,
                Participants = new List<SdkCallParticipant> { new SdkCallParticipant { PhoneNumber = leg.OtherNumber, DisplayName = leg.Peer != null ? ContactOf(leg.Peer.Owner).DisplayName : "" } }
            };
            foreach (Application s in SessionsOf(leg.Owner)) s.GetTelephony().RaiseCallUpdated(call);
            if (leg.Status == Call.Status.NON_EXISTENT) Legs.Remove(leg);
            NotifyPhoneState(leg.Owner);
        }

        internal static Leg LegOf(Account owner, string callId)
        {
            return Legs.FirstOrDefault(l => l.Owner == owner && l.Id == callId);
        }

        internal static string NewRef()
        {
            return Interlocked.Increment(ref nextRef).ToString();
        }

        /// <summary>Dials number from caller; null and an error text when the number is unknown or unusable.</summary>
        internal static Leg Dial(Account caller, string number, out string error)
        {
            lock (Sync)
            {
                error = null;
                Account callee = ByNumber(number);
                if (caller.Extension == null) error = "The user [" + caller.Login + "] has no telephony";
                else if (callee == null) error = "Unknown number [" + number + "]";
                else if (callee == caller) error = "Cannot call one's own number [" + number + "]";
                if (error != null) return null;

                string reference = NewRef();
                Leg a = new Leg { Ref = reference, N = 1, Owner = caller, OtherNumber = number, Status = Call.Status.CALLING };
                Leg b = new Leg { Ref = reference, N = 2, Owner = callee, OtherNumber = caller.Extension, Status = Call.Status.RINGING };
                a.Peer = b;
                b.Peer = a;
                Legs.Add(a);
                Legs.Add(b);
                Publish(a);
                Publish(b);
                if (callee.AutoAnswerMs > 0 && SessionsOf(callee).Count == 0)
                {
                    Lane.Events.PostAfter(callee.AutoAnswerMs, () => { lock (Sync) { if (Legs.Contains(b)) Answer(b); } });
                }
                return a;
            }
        }

        internal static bool Answer(Leg leg) { return Move(leg, Call.Status.RINGING, Call.Status.ACCEPTED, Call.Status.CALLING, Call.Status.ACCEPTED); }

        internal static bool Hold(Leg leg) { return Move(leg, Call.Status.ACCEPTED, Call.Status.LOCAL_HOLD, Call.Status.ACCEPTED, Call.Status.REMOTE_HOLD); }

        internal static bool Retrieve(Leg leg) { return Move(leg, Call.Status.LOCAL_HOLD, Call.Status.ACCEPTED, Call.Status.REMOTE_HOLD, Call.Status.ACCEPTED); }

        /// <summary>Moves a leg from one state to the next; its peer follows when it stands in the state that goes with it.</summary>
        private static bool Move(Leg leg, Call.Status from, Call.Status to, Call.Status peerFrom, Call.Status peerTo)
        {
            lock (Sync)
            {
                if (leg.Status != from) return false;
                leg.Status = to;
                Publish(leg);
                if (leg.Peer != null && leg.Peer.Status == peerFrom)
                {
                    leg.Peer.Status = peerTo;
                    Publish(leg.Peer);
                }
                return true;
            }
        }

        internal static bool Release(Leg leg)
        {
            lock (Sync)
            {
                if (!Legs.Contains(leg)) return false;
                leg.Status = Call.Status.NON_EXISTENT;
                Publish(leg);
                if (leg.Peer != null && Legs.Contains(leg.Peer))
                {
                    leg.Peer.Status = Call.Status.NON_EXISTENT;
                    Publish(leg.Peer);
                }
                return true;
            }
        }

        /// <summary>Joins the far ends of the owner's two calls to each other and drops the owner's two legs.</summary>
        internal static bool Transfer(Leg active, Leg held)
        {
            lock (Sync)
            {
                if (active == held || active.Peer == null || held.Peer == null || !Legs.Contains(active.Peer) || !Legs.Contains(held.Peer)) return false;
                Leg p1 = active.Peer;
                Leg p2 = held.Peer;
                p1.Peer = p2;
                p2.Peer = p1;
                p1.OtherNumber = p2.Owner.Extension;
                p2.OtherNumber = p1.Owner.Extension;
                active.Peer = null;
                held.Peer = null;
                active.Status = Call.Status.NON_EXISTENT;
                held.Status = Call.Status.NON_EXISTENT;
                Publish(active);
                Publish(held);
                if (p1.Status != Call.Status.RINGING && p1.Status != Call.Status.CALLING) p1.Status = Call.Status.ACCEPTED;
                if (p2.Status != Call.Status.RINGING && p2.Status != Call.Status.CALLING) p2.Status = Call.Status.ACCEPTED;
                Publish(p1);
                Publish(p2);
                return true;
            }
        }
        #endregion

        #region Messages and channels
        internal static bool IsPeerOnline(Account a)
        {
            return a != null && PeerHandlers.ContainsKey(a.Login) && a.Presence != "offline";
        }

        /// <summary>Calls the peer's handler on the peer thread; then(answer) runs on the event thread.</summary>
        internal static void ToPeer(Account peer, string fromJid, string text, string channelId, Action<string> then)
        {
            Func<string, string, string, string> handler;
            if (!PeerHandlers.TryGetValue(peer.Login, out handler)) return;
            Lane.Peer.Post(() =>
            {
                string answer = handler(fromJid, text, channelId);
                if (then != null) Lane.Events.Post(() => then(answer));
            });
        }

        /// <summary>Delivers an acknowledged message from a peer (or far-side user) to the sessions of the target.</summary>
        internal static void DeliverAck(Account from, Account to, string text)
        {
            lock (Sync)
            {
                AckMessage msg = new AckMessage { Id = NewId("ack"), Content = text, FromJid = from.Jid, FromResource = from.Resource, MimeType = "text/plain" };
                PendingAcks[msg.Id] = new PendingAck { PeerLogin = from.Login };
                foreach (Application s in SessionsOf(to)) s.GetInstantMessaging().RaiseAck(msg);
            }
        }

        /// <summary>A plain instant message: kept in the target's inbox (FarSide.MessagesReceivedBy), and given to the target if it is a peer.</summary>
        internal static void DeliverIm(Account from, Account to, string text)
        {
            lock (Sync)
            {
                to.Inbox.Add(new KeyValuePair<string, string>(from.Jid, text));
                if (IsPeerOnline(to)) ToPeer(to, from.Jid, text, null, null);
            }
        }

        internal static void NotifyChannel(ChannelRec c, string action, string itemId)
        {
            foreach (Application s in Sessions.Where(x => x.Online && InChannel(c, x.User)).ToList())
            {
                s.GetChannels().RaiseItem(action, c.Id, itemId);
            }
        }

        internal static ChannelItem AddItem(ChannelRec c, Account from, ChannelItem item)
        {
            lock (Sync)
            {
                ChannelItem stored = new ChannelItem
                {
                    Id = NewId("item"),
                    From = from.Id,
                    Message = item.Message,
                    MyAppreciation = item.MyAppreciation,
                    Title = item.Title,
                    Url = item.Url,
                    Creation = item.Creation == default(DateTime) ? DateTime.UtcNow : item.Creation,
                    Timestamp = DateTime.UtcNow,
                    Type = item.Type
                };
                c.Items.Add(stored);
                NotifyChannel(c, "created", stored.Id);
                Account owner = ByLogin(c.Owner);
                if (owner != null && owner != from && IsPeerOnline(owner)) ToPeer(owner, from.Jid, stored.Message, c.Id, null);
                return stored;
            }
        }
        #endregion
    }
}
