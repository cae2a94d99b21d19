/*
 * Declares two callback delegate types and two structs with sequential field layout, holding a
 * rectangle's edges and a window's placement data in declared order, for passing window position
 * information.
 */
using System.Drawing;
using System.Runtime.InteropServices;
namespace RainbowDockDesktopApp.DockClasses
{
    public delegate void OnConnected();
    public delegate void OnLocationDelegate(RECT rec,int EventID,WINDOWPLACEMENT place);
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public Point ptMinPosition;
        public Point ptMaxPosition;
        public Rectangle rcNormalPosition;
    }
}
