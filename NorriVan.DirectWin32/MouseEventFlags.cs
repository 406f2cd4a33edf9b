using System;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// mouse_event flag bits, which can be combined.
    /// </summary>
    [Flags]
    public enum MouseEventFlags : uint
    {
        LEFTDOWN = 0x0002u,
        LEFTUP = 0x0004u,
    }
}
