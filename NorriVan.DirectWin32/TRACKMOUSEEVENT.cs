/*
 * Native request passed to TrackMouseEvent, asking for hover or leave notifications for one
 * window.
 */
using System;
using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Sequential layout mirrors the native struct; the constructor sets cbSize.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TRACKMOUSEEVENT
    {
        public uint cbSize;
        public TMEFlags dwFlags;
        public IntPtr hwndTrack;
        public uint dwHoverTime;

        public TRACKMOUSEEVENT(TMEFlags flags, IntPtr handle, uint hoverTime)
        {
            // TrackMouseEvent checks cbSize, so it takes the marshaled size, which grows with the
            // handle field in 64-bit processes.
            cbSize = (uint)Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
            dwFlags = flags;
            hwndTrack = handle;
            dwHoverTime = hoverTime;
        }
    }
}
