using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Sequential layout mirrors the native POINT.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;
    }
}
