using System;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Window style bits, as read with GWL_STYLE.
    /// </summary>
    [Flags]
    public enum WindowStyleFlags : uint
    {
        WS_HSCROLL = 0x00100000u,
        WS_VSCROLL = 0x00200000u,
        WS_POPUP = 0x80000000u,
    }
}
