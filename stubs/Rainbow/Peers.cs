/*
 * Part of the Rainbow C# SDK stand-in: the plug-in point for peer accounts, i.e. code in this process
 * that plays a directory user other than a person (the contact-centre vACD server stand-in, which owns
 * the channels "vACD_<AgentID>").
 */
using System;
using Rainbow;

namespace RainbowStandIn
{
    /// <summary>
    /// A peer is a directory user played by code. While registered it is online on exactly one
    /// resource: its directory "resource" (for the vACD server "sdk_vacd_server", which starts with
    /// "sdk" as the ACD code requires); Unregister takes it offline on that resource.
    ///
    /// How the ACD code's calls (ACD_RbwAPI_ClientAccount / ACD_RbwAPIController) map:
    /// - Channel lookup: GetSubscribedChannels lists the channels whose directory "owner" or "members"
    ///   name the signed-in user; GetInvitedChannels those whose "invited" names it; SearchChannels(name,..)
    ///   every channel whose name contains name. Channel = {Id, Name, Topic} from the directory; a topic
    ///   "RID:sdk_vacd_server" gives the agent the peer's resource even while the peer is offline.
    /// - GetChannel: that channel. AcceptInvitation: moves the user from "invited" to "members".
    ///   MuteOrUnmute: success (Data true), no other effect.
    /// - GetAllMembers / GetAllMembersFromCache: the owner first {Id = owner's contact Id, Type "owner"},
    ///   then the members {Type "member"}. GetContactFromContactId(owner Id) resolves every directory user.
    /// - Server resources: GetPresencesFromContactJid(owner JID) lists the peer's resource while it is
    ///   registered (and nothing while it is not, as the vACD user is "offline" in the directory).
    /// - SendAckMessage(Instant_Message, peerJid, resource, channelId, null, "#AGENT#..", cb, timeout):
    ///   reaches the peer only when resource == the peer's resource (the ACD code also tries other
    ///   candidates, e.g. an empty topic resource; those time out, so the peer never sees a message
    ///   twice). The peer's handler gets (agent's bare JID, text, null). Its non-null return value is
    ///   the acknowledgement: cb gets Success with Data {Content = the returned text, FromJid = peer JID,
    ///   FromResource = peer resource}, which fixes the agent on the acknowledged transport. A null
    ///   return (or no registered peer) means no acknowledgement: after the timeout cb fails with
    ///   IncorrectUseError filled, and the agent falls back to channel posts. So return e.g. "" or the
    ///   text itself to acknowledge; the answer's text is only logged by the agent.
    /// - SendTo(peer, agentJid, "#SERVER#..", asAck: true): AckMessageReceived in every signed-in session
    ///   of that user, AckMessage {Content, FromJid = peer's bare JID, FromResource = peer resource,
    ///   MimeType "text/plain"}. The agent's AnswerToAckMessage(msg, Read|Failed_To_Process, ..) raises
    ///   AckAnswered(peerLogin, agentJid, "Read"|"Failed_To_Process", content) on the peer thread.
    ///   asAck: false is a plain instant message, for which the panel has no event (see FarSide.MessagesReceivedBy).
    /// - Channel mode: the agent's AddItem(channelId, {Message "#AGENT#..", Title "vACD", Creation}) is
    ///   stored and reaches the owner peer's handler as (agent's bare JID, message, channelId); the
    ///   return value is ignored. PostToChannel stores an item {From = peer's contact Id, Message = text,
    ///   Creation = Timestamp = now (UTC)} and raises ChannelItemUpdated("created", channelId, itemId) in
    ///   the sessions of every owner/member; GetItemFromCache returns it; DeleteItem removes it ("deleted").
    /// - Presence: Unregister raises ContactPresenceChanged {BasicNodeJid = peer JID, Resource = peer
    ///   resource, PresenceLevel "offline"} in every session, which logs the agent out (MsgStr014).
    /// Handlers run one at a time on the stand-in's peer thread (never on the panel's threads); a handler
    /// may call SendTo/PostToChannel. Registrations survive FarSide.Reset.
    /// </summary>
    public static class Peers
    {
        /// <summary>A signed-in user answered a peer's acknowledged message: (peerLogin, answerer's bare JID, "Read"|"Failed_To_Process", content).</summary>
        public static event Action<string, string, string, string> AckAnswered;

        public static void Register(string login, Func<string, string, string, string> onMessage)
        {
            Account a = Find(login);
            lock (Cloud.Sync)
            {
                Cloud.PeerHandlers[a.Login] = onMessage;
                a.Presence = "online";
                Cloud.NotifyPresence(a, a.Resource);
            }
        }

        public static void Unregister(string login)
        {
            Account a = Find(login);
            lock (Cloud.Sync)
            {
                Cloud.PeerHandlers.Remove(a.Login);
                a.Presence = "offline";
                Cloud.NotifyPresence(a, a.Resource);
            }
        }

        /// <summary>The peer sends text to the user toJid (bare or full JID): as an acknowledged message (asAck) or a plain instant message.</summary>
        public static void SendTo(string peerLogin, string toJid, string text, bool asAck)
        {
            Account from = Find(peerLogin);
            Account to = Cloud.ByJid(toJid);
            if (to == null) throw new ArgumentException("No directory user with JID [" + toJid + "]");
            if (asAck) Cloud.DeliverAck(from, to, text);
            else Cloud.DeliverIm(from, to, text);
        }

        /// <summary>The peer posts text to a channel it owns or belongs to (channelId: the channel's Id or its name).</summary>
        public static void PostToChannel(string peerLogin, string channelId, string text)
        {
            Account from = Find(peerLogin);
            ChannelRec c = Cloud.ChannelById(channelId);
            if (c == null || !Cloud.InChannel(c, from)) throw new ArgumentException("[" + peerLogin + "] is not in channel [" + channelId + "]");
            Cloud.AddItem(c, from, new Rainbow.Model.ChannelItem { Message = text, Title = "vACD", Type = Rainbow.Model.ChannelItem.ItemType.PLAIN_TEXT, Creation = DateTime.UtcNow });
        }

        /// <summary>The user's bare JID ("id@domain").</summary>
        public static string JidOf(string login)
        {
            return Find(login).Jid;
        }

        /// <summary>The resource a registered peer is online on (its directory "resource").</summary>
        public static string ResourceOf(string login)
        {
            return Find(login).Resource;
        }

        /// <summary>The user's contact Id (what ChannelMember.Id and ChannelItem.From carry).</summary>
        public static string ContactIdOf(string login)
        {
            return Find(login).Id;
        }

        internal static void RaiseAckAnswered(string peerLogin, string fromJid, string type, string content)
        {
            Lane.Peer.Post(() => AckAnswered?.Invoke(peerLogin, fromJid, type, content));
        }

        private static Account Find(string login)
        {
            Account a = Cloud.ByLogin(login);
            if (a == null) throw new ArgumentException("No directory user [" + login + "]");
            return a;
        }
    }
}
