/*
 * Enumerates download outcome kinds and license error types, each numbered from zero.
 */
namespace RainbowDockDesktopApp.Main_Data
{
    public enum DownloadTypes : int
    {
        ZIP,
        SETUP,
        FILENOTFOUND,
        UNKNOWN,
    }
    public enum LicenseErrorType : int
    {
        Type001,
        Type002,
    }
}
