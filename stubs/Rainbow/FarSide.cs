/*
 * Part of the Rainbow C# SDK stand-in: the far side, which no person plays here. Tests, and examples
 * that do the host's part, use these members to make other directory users call, answer, hang up,
 * hold, change presence, send messages, change call forwarding, and to cut or restore a user's
 * network; and to load or reset the directory. Nothing in the panel calls them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rainbow;
using Rainbow.Model;

namespace RainbowStandIn
{
    public static class FarSide
    {
        private static string directoryFile;

        /// <summary>
        /// The directory file read on first use: this value if set, else the environment variable
        /// RAINBOW_STANDIN_DIRECTORY, else directory.json beside Rainbow.dll. Setting it does not
        /// reload: call LoadDirectory or Reset.
        /// </summary>
        public static string DirectoryFile
        {
            get
            {
                if (!string.IsNullOrEmpty(directoryFile)) return directoryFile;
                string env = Environment.GetEnvironmentVariable("RAINBOW_STANDIN_DIRECTORY");
                if (!string.IsNullOrEmpty(env)) return env;
                // CodeBase first: a test runner may run a shadow copy of Rainbow.dll from another folder.
                string[] folders =
                {
                    Path.GetDirectoryName(new Uri(typeof(FarSide).Assembly.CodeBase).LocalPath),
                    Path.GetDirectoryName(typeof(FarSide).Assembly.Location),
                    AppDomain.CurrentDomain.BaseDirectory
                };
                string[] files = folders.Where(f => !string.IsNullOrEmpty(f)).Select(f => Path.Combine(f, "directory.json")).ToArray();
                return files.FirstOrDefault(File.Exists) ?? files[0];
            }
            set { directoryFile = value; }
        }

        /// <summary>Makes path the directory file and resets the whole state from it.</summary>
        public static void LoadDirectory(string path)
        {
            DirectoryFile = path;
            Cloud.Load(path);
        }

        /// <summary>
        /// Reloads the directory file: presences, numbers, channels and call forwarding as in the file;
        /// no calls, items, messages or pending acks; every signed-in Application is dropped silently
        /// (it stays offline until it logs in again). Registered peers stay registered (and online).
        /// </summary>
        public static void Reset()
        {
            Cloud.Load(DirectoryFile);
        }

        /// <summary>Waits until every queued event, callback and peer call has run; false on timeout. Not from the UI thread while handlers Invoke onto it.</summary>
        public static bool WaitIdle(int timeoutMs = 5000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (true)
            {
                int left = (int)Math.Max(0, (end - DateTime.UtcNow).TotalMilliseconds);
                if (!Lane.Events.WaitIdle(left) || !Lane.Peer.WaitIdle(left)) return false;
                if (Lane.Events.WaitIdle(0) && Lane.Peer.WaitIdle(0)) return true;
            }
        }

        private static Account User(string login)
        {
            Account a = Cloud.ByLogin(login);
            if (a == null) throw new ArgumentException("No directory user [" + login + "]");
            return a;
        }

        /// <summary>Number of signed-in sessions (Applications) of the user.</summary>
        public static int SessionCount(string login)
        {
            lock (Cloud.Sync) return Cloud.SessionsOf(User(login)).Count;
        }

        /// <summary>The user dials number (an internal, short or full number of another directory user). Returns the caller's call id ("ref#1"), or null when the number is unknown.</summary>
        public static string Call(string fromLogin, string toNumber)
        {
            string error;
            Leg leg = Cloud.Dial(User(fromLogin), toNumber, out error);
            return leg == null ? null : leg.Id;
        }

        private static Leg Latest(string login, Func<Leg, bool> which)
        {
            Account a = User(login);
            lock (Cloud.Sync) return Cloud.Legs.LastOrDefault(l => l.Owner == a && which(l));
        }

        /// <summary>The user answers its latest ringing call.</summary>
        public static bool Answer(string login)
        {
            Leg leg = Latest(login, l => l.Status == Rainbow.Model.Call.Status.RINGING);
            return leg != null && Cloud.Answer(leg);
        }

        /// <summary>The user hangs up its latest call (both sides end: NON_EXISTENT).</summary>
        public static bool HangUp(string login)
        {
            Leg leg = Latest(login, l => true);
            return leg != null && Cloud.Release(leg);
        }

        /// <summary>The user puts its latest connected call on hold (the other side sees REMOTE_HOLD).</summary>
        public static bool Hold(string login)
        {
            Leg leg = Latest(login, l => l.Status == Rainbow.Model.Call.Status.ACCEPTED);
            return leg != null && Cloud.Hold(leg);
        }

        public static bool Retrieve(string login)
        {
            Leg leg = Latest(login, l => l.Status == Rainbow.Model.Call.Status.LOCAL_HOLD);
            return leg != null && Cloud.Retrieve(leg);
        }

        /// <summary>The user's calls as "id|STATUS|other party's number".</summary>
        public static string[] CallsOf(string login)
        {
            Account a = User(login);
            lock (Cloud.Sync) return Cloud.Legs.Where(l => l.Owner == a).Select(l => l.Id + "|" + l.Status + "|" + l.OtherNumber).ToArray();
        }

        /// <summary>Changes the user's presence (online, away, dnd, busy, xa, offline; details e.g. audio, video, presentation) and tells every session.</summary>
        public static void SetPresence(string login, string level, string details = "")
        {
            Cloud.SetPresence(User(login), level, details);
        }

        /// <summary>The user's presence as "level" or "level|details" (e.g. "dnd|presentation").</summary>
        public static string PresenceOf(string login)
        {
            Account a = User(login);
            lock (Cloud.Sync) return a.Details == "" ? a.Presence : a.Presence + "|" + a.Details;
        }

        /// <summary>Where the user's calls last were routed by a nomadic setting: "computer", a number, "office" when deactivated; null if never set.</summary>
        public static string NomadicOf(string login)
        {
            Account a = User(login);
            lock (Cloud.Sync) return a.Nomadic == null ? null : !a.Nomadic.FeatureActivated ? "office" : a.Nomadic.Destination;
        }

        /// <summary>
        /// A message from the user to toLogin: asAck=true raises AckMessageReceived in the target's
        /// sessions (their answers raise Peers.AckAnswered); false is a plain instant message (the panel
        /// has no event for those: it lands in MessagesReceivedBy, or the target's peer handler).
        /// </summary>
        public static void SendMessage(string fromLogin, string toLogin, string text, bool asAck = false)
        {
            if (asAck) Cloud.DeliverAck(User(fromLogin), User(toLogin), text);
            else Cloud.DeliverIm(User(fromLogin), User(toLogin), text);
        }

        /// <summary>Plain instant messages the user received, as (sender's JID, text), oldest first.</summary>
        public static IList<KeyValuePair<string, string>> MessagesReceivedBy(string login)
        {
            Account a = User(login);
            lock (Cloud.Sync) return a.Inbox.ToList();
        }

        /// <summary>Changes the user's call forwarding and raises CallForwardStatusUpdated in its sessions.</summary>
        public static void SetCallForward(string login, bool activated, string phoneNumber, bool voiceMail = false)
        {
            Account a = User(login);
            lock (Cloud.Sync)
            {
                a.CallForward = new CallForwardStatus { Available = true, Activated = activated, PhoneNumber = phoneNumber ?? "", VoiceMail = voiceMail };
                foreach (Application s in Cloud.SessionsOf(a))
                {
                    s.GetTelephony().RaiseCallForward(new CallForwardStatus { Available = true, Activated = activated, PhoneNumber = phoneNumber ?? "", VoiceMail = voiceMail });
                }
            }
        }

        /// <summary>Changes the user's password, as an administrator would: sessions stay signed in, later logins need the new one.</summary>
        public static void SetPassword(string login, string password)
        {
            lock (Cloud.Sync) User(login).Password = password;
        }

        /// <summary>
        /// Cuts the user's network: its sessions get "disconnected" (with SdkError.HttpStatusCode =
        /// httpStatus when it is not 0; 401/403/404/406/409 are permanent failures) and logins fail
        /// until RestoreConnection; sessions whose AutoReconnection has MaxNbAttempts set retry.
        /// </summary>
        public static void DropConnection(string login, int httpStatus = 0)
        {
            Account a = User(login);
            List<Application> sessions;
            lock (Cloud.Sync)
            {
                a.NetworkDown = true;
                sessions = Cloud.SessionsOf(a);
            }
            foreach (Application s in sessions) s.ConnectionLost(httpStatus);
        }

        public static void RestoreConnection(string login)
        {
            lock (Cloud.Sync) User(login).NetworkDown = false;
        }
    }
}
