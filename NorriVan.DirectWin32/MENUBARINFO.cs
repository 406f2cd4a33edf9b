/*
 * Sequential layout matches the native menu bar record; cbSize must hold the struct's size first.
 */
using System;
using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MENUBARINFO
    {
        public int cbSize;
        public RECT rcBar;
        public IntPtr hMenu;
        public IntPtr hwndMenu;
        public byte fBarFocused;
    }
}
