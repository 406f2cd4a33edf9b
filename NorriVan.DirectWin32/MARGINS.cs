using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Sequential layout mirrors the native MARGINS, the frame widths DWM extends into the client
    /// area.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MARGINS
    {
        public int cxLeftWidth;
        public int cxRightWidth;
        public int cyTopHeight;
        public int cyBottomHeight;
    }
}
