/*
 * Stand-in for the Rainbow C# SDK data model (namespace Rainbow.Model): only the types and members
 * the panel reads or creates. Objects handed to the panel are snapshots built by RainbowStandIn.Cloud.
 */
using System;
using System.Collections.Generic;

namespace Rainbow.Model
{
    public class Contact
    {
        public string Id { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Jid_im { get; set; }
        public string Jid_tel { get; set; }
        public string JobTitle { get; set; }
        public string LoginEmail { get; set; }
        public string NickName { get; set; }
        public string Title { get; set; }
        public string State { get; set; }
        public bool ShowPresence { get; set; }
        public bool IsTerminated { get; set; }
        public List<PhoneNumber> PhoneNumbers { get; set; }
        public List<EmailObject> Emails { get; set; }

        public override string ToString() { return DisplayName + " <" + LoginEmail + "> " + Jid_im; }
    }

    public class PhoneNumber
    {
        public string SystemId { get; set; }
        public string PbxId { get; set; }
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public string InternalNumber { get; set; }
        public string Number { get; set; }
        public string ShortNumber { get; set; }
        public string Type { get; set; }
        public bool IsFromSystem { get; set; }
    }

    public class EmailObject
    {
        public string Email { get; set; }
        public string Type { get; set; }
    }

    public class Presence
    {
        public Presence(string basicNodeJid, string resource, bool available, DateTime date, string presenceLevel, string presenceDetails)
        {
            BasicNodeJid = basicNodeJid;
            Resource = resource;
            Date = date;
            PresenceLevel = presenceLevel;
            PresenceDetails = presenceDetails;
        }

        public string BasicNodeJid { get; set; }
        public string Resource { get; set; }
        public DateTime Date { get; set; }
        public string PresenceLevel { get; set; }
        public string PresenceDetails { get; set; }
        public string PresencePhoneState { get; set; }

        public override string ToString() { return BasicNodeJid + "/" + Resource + " " + PresenceLevel + " " + PresenceDetails + " " + PresencePhoneState; }
    }

    public class Call
    {
        public enum Status { CALLING, RINGING, EARLYMEDIA, ACCEPTED, LOCAL_HOLD, REMOTE_HOLD, NON_EXISTENT }

        public string Id { get; set; }
        public string ConversationId { get; set; }
        public string DeviceType { get; set; }
        public Status CallStatus { get; set; }
        public List<SdkCallParticipant> Participants { get; set; }

        public override string ToString()
        {
            string other = Participants != null && Participants.Count > 0 ? Participants[0].PhoneNumber : "";
            return "Id [" + Id + "] Status [" + CallStatus + "] Participant [" + other + "] DeviceType [" + DeviceType + "]";
        }
    }

    /// <summary>One other party of a call (a free name: the panel only reaches it through Call.Participants).</summary>
    public class SdkCallParticipant
    {
        public string PhoneNumber { get; set; }
        public string DisplayName { get; set; }
    }

    public class Channel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Topic { get; set; }
        public override string ToString() { return Name + " (" + Id + ")"; }
    }

    public class ChannelMember
    {
        public string Id { get; set; }
        public string Type { get; set; }
    }

    public class ChannelItem
    {
        public enum ItemType { PLAIN_TEXT }

        public string Id { get; set; }
        public string From { get; set; }
        public string Message { get; set; }
        public string MyAppreciation { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public DateTime Creation { get; set; }
        public DateTime Timestamp { get; set; }
        public ItemType Type { get; set; }
    }

    public class SearchChannelsResult
    {
        public List<Channel> Data { get; set; }
    }

    public class AckMessage
    {
        public string Id { get; set; }
        public string Content { get; set; }
        public string FromJid { get; set; }
        public string FromResource { get; set; }
        public string MimeType { get; set; }
        public override string ToString() { return FromJid + "/" + FromResource + ": " + Content; }
    }

    public class Message
    {
        public string Id { get; set; }
        public string Content { get; set; }
    }

    public class Conversation
    {
        public string Id { get; set; }
        public string PeerId { get; set; }
    }

    public class Subscription
    {
        public string ProfileName { get; set; }
        public string OfferName { get; set; }
    }

    /// <summary>Serialised to the dock server and read back by the panel, so plain settable properties.</summary>
    public class CallForwardStatus
    {
        public bool Available { get; set; }
        public bool Activated { get; set; }
        public bool VoiceMail { get; set; }
        public string PhoneNumber { get; set; }
        public override string ToString() { return "Activated [" + Activated + "] PhoneNumber [" + PhoneNumber + "] VoiceMail [" + VoiceMail + "]"; }
    }

    public enum UrgencyType { Std, Middle, High, Low }

    public enum MessageType { Instant_Message, Read, Failed_To_Process }

    /// <summary>State carried by ConnectionStateChanged (a free name).</summary>
    public class SdkConnectionState
    {
        public string State { get; set; }
        public string Reason { get; set; }
        public Rainbow.SdkError SdkError { get; set; }
        public override string ToString() { return State + (Reason != null ? " (" + Reason + ")" : ""); }
    }

    /// <summary>Carried by PBXAgentInfoUpdated (a free name; the stand-in never raises it).</summary>
    public class PbxAgentInfo
    {
        public string PbxId { get; set; }
        public override string ToString() { return "PbxId [" + PbxId + "]"; }
    }

    /// <summary>Carried by NomadicStatusUpdated (a free name).</summary>
    public class NomadicStatus
    {
        public bool FeatureActivated { get; set; }
        public string Destination { get; set; }
        public bool ToComputer { get; set; }
        public override string ToString() { return "FeatureActivated [" + FeatureActivated + "] Destination [" + Destination + "] ToComputer [" + ToComputer + "]"; }
    }
}

namespace Rainbow.DTO { internal static class StandInAnchor { } }
namespace Rainbow.SimpleJSON { internal static class StandInAnchor { } }
namespace rainbowSDK { internal static class StandInAnchor { } }
