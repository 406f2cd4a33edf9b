/*
 * Window class style bits combined with OR; the uint base fits every value, and members are listed
 * by name, not by bit order.
 */
using System;

namespace NorriVan.DirectWin32
{
    [Flags]
    public enum ClassStyles : uint
    {
        ByteAlignClient = 0x1000u,
        ByteAlignWindow = 0x2000u,
        ClassDC = 0x40u,
        DoubleClicks = 8u,
        DropShadow = 0x20000u,
        GlobalClass = 0x4000u,
        HorizontalRedraw = 2u,
        NoClose = 0x200u,
        OwnDC = 0x20u,
        ParentDC = 0x80u,
        SaveBits = 0x800u,
        VerticalRedraw = 1u,

    }
}
