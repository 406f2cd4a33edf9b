/*
 * Three rectangles and a position pointer, laid out in order for non-client sizing.
 */
using System;
using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct NCCALCSIZE_PARAMS
    {
        public RECT rect0;
        public RECT rect1;
        public RECT rect2;
        public IntPtr lppos;
    }
}
