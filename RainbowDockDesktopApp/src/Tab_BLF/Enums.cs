/*
 * Presence detail and presence level enums, each in alphabetical order and numbered from zero, so
 * Audio and Away are both 0.
 */
namespace RainbowDockDesktopApp.Tab_BLF
{
    public enum PRESENCEDETAILS
    {
        Audio,
        Busy,
        Free,
        Inactive,
        OutOfOffice,
        Presentation,
        Sharing,
        Video
    }
    public enum PRESENCELEVEL
    {
        Away,
        Busy,
        Dnd,
        Offline,
        Online,
        Xa
    }
}
