using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Sequential layout mirrors the native WINDOWINFO; cbSize must be set before the struct is
    /// passed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowInfo
    {
        public uint cbSize;
        public RECT rcWindow;
        public RECT rcClient;
        public uint dwStyle;
        public uint dwExStyle;
        public uint dwWindowStatus;
        public uint cxWindowBorders;
        public uint cyWindowBorders;
        public ushort atomWindowType;
        public ushort wCreatorVersion;
    }
}
