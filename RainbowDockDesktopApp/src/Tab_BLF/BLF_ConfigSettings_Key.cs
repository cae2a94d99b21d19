/*
 * Holds colleague presence lamp status labels, the show-on-ringing flag and the sort choices.
 */
namespace RainbowDockDesktopApp.Tab_BLF
{
    public static class BLFSTATUS
    {
        public const string Unknown = "Unknown";
        public const string Available = "Available";
        public const string BusyOnPhone = "Busy On Phone";
        public const string BusyOnRainbowClient = "Busy On Rainbow Client";
        public const string DND = "Do Not Disturb";  
        public const string CallForwarding = "Call Forwarding";
    }
    public static class BLFShowOnRinging
    {
        /// <summary>
        /// Stored as the text "1" or "0" rather than a boolean, so compare against these constants
        /// instead of parsing.
        /// </summary>
        public const string Show = "1";
        public const string NotShow = "0";
    }
    public static class BLFSortBy
    {
        public const string Name = "Name";
        public const string Extension = "Extension";
        public const string Availability = "Availability";
    }
}
