/*
 * Maps statistics cards to string IDs. The IDs do not follow declaration order: CallsAbandoned is
 * "4" and LongestWaiting "3", and nothing uses 5 to 8.
 */
namespace RainbowDockDesktopApp.Tab_ACD
{
    public static class StatCardID_vBoard
    {
        public const string CallsAnswered = "1";
        public const string CallsWaiting = "2";
        public const string CallsAbandoned = "4";
        public const string LongestWaiting = "3";
        public const string ServiceLevel = "9";
        public const string AgentsLoggedIn = "10";
        public const string AgentsAvailable = "11";
        public const string AgentsBusy = "12";
    }
}
