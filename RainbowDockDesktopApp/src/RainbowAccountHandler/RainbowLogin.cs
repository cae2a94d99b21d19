/*
 * Defines license tiers and account connection states, plus an internal socket state enum. In that
 * enum, Closed is zero and every other member is a distinct single bit, from 1 up to 0x20.
 */
using rainbowSDK;
using RainbowDockDesktopApp.RandomClasses;

namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    public enum LicenseType_Rbw
    {
        Essential,
        Business,
        Enterprise,
        Room,
        Conference,
    }
    public enum RainbowConnectionState
    {
        NA,
        Connecting,
        AuthSuccess,
        AuthFailed,
        Connected,
        Disconnected
    }
    enum WebSocketConnectionState
    {
        Closed = 0,
        Open = 1,
        Connecting = 2,
        Executing = 0x4,
        Fetching = 0x8,
        Broken = 0x10,
        Failed = 0x20,
    }
}
