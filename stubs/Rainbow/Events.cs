/*
 * Stand-in for the Rainbow C# SDK event arguments (namespace Rainbow.Events): only the types and
 * members the panel's handlers read.
 */
using System;
using Rainbow.Model;

namespace Rainbow.Events
{
    public class ConnectionStateEventArgs : EventArgs { public SdkConnectionState ConnectionState { get; set; } }
    public class BooleanEventArgs : EventArgs { public bool Value { get; set; } }
    public class StringEventArgs : EventArgs { public string Value { get; set; } }
    public class PBXAgentInfoEventArgs : EventArgs { public PbxAgentInfo PbxAgentInfo { get; set; } }
    public class NomadicStatusEventArgs : EventArgs { public NomadicStatus NomadicStatus { get; set; } }
    public class CallEventArgs : EventArgs { public Call Call { get; set; } }
    public class CallForwardStatusEventArgs : EventArgs { public CallForwardStatus CallForwardStatus { get; set; } }
    public class CallIdEventArgs : EventArgs { public string CallId { get; set; } }
    public class PresenceEventArgs : EventArgs { public Presence Presence { get; set; } }
    public class AckMessageEventArgs : EventArgs { public AckMessage AckMessage { get; set; } }
    public class ChannelItemEventArgs : EventArgs
    {
        public string Action { get; set; }
        public string ChannelId { get; set; }
        public string ItemId { get; set; }
    }
}
