/*
 * Holds app codes and dock application names as string constants, two error codes fixed at 11 and
 * 12, and the tab list, whose numbers follow declaration order from zero.
 */
namespace RainbowDockDesktopApp.RandomClasses
{
    public static class Apps
    {
        public const string ACD = "ACD";
        public const string BLF = "BLF";
        public const string CRM = "CRM";
    }
    public static class DockApplications
    {
        public const string Rainbow = "Rainbow";
        public const string MSTeams = "MSTeams";
    }
    public enum ErrorCodes
    {
        Connection_Lost_ACD = 11,
        Connection_Failed_ACD = 12
    }
    public enum Tabs
    {
        DockLogin,
        Home,
        BLF,
        ACD,
        ACDLogin,
        Settings,
        CRM
    }
}
