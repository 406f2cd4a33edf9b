/*
 * Layered window flags; None is zero and the rest are single bits.
 */
using System;

namespace NorriVan.DirectWin32
{
    [Flags]
    public enum LayeredWindowFlags : uint
    {
        None = 0u,
        ColorKey = 1u,
        Alpha = 2u,
        Opaque = 4u,
    }
}
