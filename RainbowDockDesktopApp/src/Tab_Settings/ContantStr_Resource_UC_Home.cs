/*
 * Resource key for the home welcome text; the constant's value equals its own name.
 */
namespace RainbowDockDesktopApp.Tab_Settings
{
    public static class ContantStr_Resource_UC_Home
    {
        public const string ManStr_Welcome = "ManStr_Welcome";
    }
}
