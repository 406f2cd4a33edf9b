/*
 * Sequential copy of a queued window message: target, number, parameters, time and point.
 */
using System;
using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MSG
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public POINT pt;
    }
}
