using System;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// RedrawWindow flag bits, which can be combined.
    /// </summary>
    [Flags]
    public enum RedrawWindowFlags : uint
    {
        RDW_INVALIDATE = 0x0001u,
        RDW_ERASE = 0x0004u,
        RDW_ALLCHILDREN = 0x0080u,
        RDW_FRAME = 0x0400u,
    }
}
