/*
 * Kinds of number that can be dialled for a contact: extension, work, mobile or home.
 */
namespace RainbowDockDesktopApp.Tab_BLF
{
    public static class CallType
    {
        public const string Extension = "Extension";
        public const string Work = "Work";
        public const string Mobile = "Mobile";
        public const string Home = "Home";
    }
}
