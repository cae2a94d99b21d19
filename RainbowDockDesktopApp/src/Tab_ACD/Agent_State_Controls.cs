/*
 * Holds the user-visible labels for call-centre agent states, plus call-type and device-option
 * names. All of them are compile-time string constants grouped in structs that are never meant to
 * hold data. Code that compares or displays states uses these texts directly, so changing a value
 * changes what users see and what matches.
 */
using RainbowDockDesktopApp.RandomClasses;
using rainbowSDK;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public struct Agent_StatesTexts
    {
        public const string Loggedout = "Logged out";
        public const string LoggedIn_Unavailable = "Unavailable";
        public const string Available = "Available";
        public const string Ringing_IN_ACD = "Ringing In (ACD)";
        /// <summary>
        /// Has the same text as Ringing_Callback, and Connected_IN_ACD_Callback matches
        /// Connected_Callback, so the label alone cannot tell ACD callbacks from the other callback
        /// states.
        /// </summary>
        public const string Ringing_IN_ACD_Callback = "Ringing Callback";
        public const string Connected_IN_ACD = "Connected (ACD)";
        public const string Connected_IN_ACD_Callback = "Connected Callback";
        public const string WrapUp = "Wrap-up";
        public const string Preparation = "Preparation";
        public const string Ringing_Out_Private = "Ringing Out (Private)";
        public const string Ringing_Private = "Ringing In (Private)";
        public const string Connected_Private = "Connected (Private)";
        public const string OffHook = "Off Hook";
        public const string OnHold = "Held";
        public const string OnHold_Callback = "Held Callback";
        public const string OnHold_Outbound = "Held Outbound";
        public const string Ringing = "Ringing";
        public const string Ringing_Callback = "Ringing Callback";
        public const string Connected = "Connected";
        public const string Connected_Callback = "Connected Callback";
        public const string Ringing_Scheduled = "Ringing Scheduled";
        public const string Connected_Scheduled = "Connected Scheduled";
        public const string Ringing_Contact = "Ringing Contact";
        public const string Connected_Contact = "Connected Contact";
        public const string Ringing_Abandoned = "Ringing Abandoned";
        public const string Connected_Abandoned = "Connected Abandoned";
        /// <summary>
        /// Named Unknown but shown as "Occupied", so any state without its own label appears to the
        /// user as occupied.
        /// </summary>
        public const string Unknown = "Occupied";

    }
    public struct CallTypes
    {
        public const string Internal = "Internal";
        public const string External = "External";
    }
    public struct DeviceOptions
    {
        /// <summary>
        /// The values are lowercase, and default string comparison is case-sensitive, so "Office"
        /// would not match office.
        /// </summary>
        public const string office = "office";
        public const string nomadic = "nomadic";
        public const string other = "other";
    }
}
