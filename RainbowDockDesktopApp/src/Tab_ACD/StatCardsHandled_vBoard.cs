/*
 * Gathers string constants that identify the wallboard statistics cards, referenced by name
 * wherever a card is chosen.
 */
using Rainbow;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public static class StatCardsHandled_vBoard
    {
        /// <summary>
        /// Being const, these values compile into callers, so changing one means rebuilding those
        /// callers.
        /// </summary>
        public const string CallsWaiting = "2";
        public const string CallsAbandoned = "4";
        public const string LongestWaiting = "3";
        public const string ServiceLevel = "9";
        public const string AgentsLoggedIn = "10";
        public const string AgentsAvailable = "11";
        public const string AgentsBusy = "12";
    }
}
