/*
 * Monitor lookup option with one member, DefaultToNull, equal to zero.
 */
using System;

namespace NorriVan.DirectWin32
{
    [Flags]
    public enum MonitorFromWindowFlags : uint
    {
        DefaultToNull = 0u,
    }
}
