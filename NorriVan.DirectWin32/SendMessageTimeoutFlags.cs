/*
 * Options for timed message sending; SMTO_NORMAL is zero, meaning no other bit.
 */
using System;

namespace NorriVan.DirectWin32
{
    [Flags]
    public enum SendMessageTimeoutFlags : uint
    {
        SMTO_NORMAL = 0x0,
        SMTO_BLOCK = 0x1,
        SMTO_ABORTIFHUNG = 0x2,
        SMTO_NOTIMEOUTIFNOTHUNG = 0x8
    }
}
