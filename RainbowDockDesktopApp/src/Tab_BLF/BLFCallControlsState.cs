/*
 * Three string values for the call controls setting: on, off or automatic.
 */
namespace RainbowDockDesktopApp.Tab_BLF
{
    public static class BLFCallControlsState
    {
        public const string ON = "ON";
        public const string OFF = "OFF";
        public const string AUTO = "AUTO";
    }
}
