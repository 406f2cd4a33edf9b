using System;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// SetWindowPos flag bits, which can be combined.
    /// </summary>
    [Flags]
    public enum SetWindowPosFlags : uint
    {
        SWP_NOSIZE = 0x0001u,
        SWP_NOMOVE = 0x0002u,
        SWP_NOZORDER = 0x0004u,
        SWP_NOACTIVATE = 0x0010u,
        SWP_FRAMECHANGED = 0x0020u,
        SWP_NOSENDCHANGING = 0x0400u,
        SWP_DEFERERASE = 0x2000u,
    }
}
