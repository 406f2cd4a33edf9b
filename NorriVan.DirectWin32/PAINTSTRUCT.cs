using System;
using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Sequential layout mirrors the native PAINTSTRUCT that BeginPaint fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PAINTSTRUCT
    {
        public IntPtr hdc;
        public bool fErase;
        public RECT rcPaint;
        public bool fRestore;
        public bool fIncUpdate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] rgbReserved;
    }
}
