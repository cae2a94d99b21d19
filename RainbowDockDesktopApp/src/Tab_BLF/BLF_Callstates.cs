/*
 * Five call state names for a colleague's line, from Idle to Held, as string constants.
 */
namespace RainbowDockDesktopApp.Tab_BLF
{
    public static class BLF_CallSTATES
    {
        public const string Idle = "Idle";
        public const string Calling = "Calling";
        public const string Ringing = "Ringing";
        public const string Connected = "Connected";
        public const string Held = "Held";
    }
}
