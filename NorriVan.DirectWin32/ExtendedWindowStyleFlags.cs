using System;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Extended window style bits, as read with GWL_EXSTYLE.
    /// </summary>
    [Flags]
    public enum ExtendedWindowStyleFlags : uint
    {
        WS_EX_TOOLWINDOW = 0x00000080u,
        WS_EX_LAYERED = 0x00080000u,
    }
}
