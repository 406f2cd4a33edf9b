/*
 * Managed layouts of the shell's thumbnail toolbar types: the THUMBBUTTON struct passed in arrays
 * to ThumbBarAddButtons and ThumbBarUpdateButtons, plus mask, flag, tab property and icon size
 * enums. The struct's dwMask says which of its fields the shell should read.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NorriVan.Core.Shell
{
    public enum IconSize
    {
        Small,
        Large,
    }

    #region STPFLAG Support
    public enum STPFLAG
    {
        STPF_NONE = 0,
        STPF_USEAPPTHUMBNAILALWAYS = 0x1,
        STPF_USEAPPTHUMBNAILWHENACTIVE = 0x2,
        STPF_USEAPPPEEKALWAYS = 0x4,
        STPF_USEAPPPEEKWHENACTIVE = 0x8
    }
    #endregion

    #region THBFLAGS Support
    [Flags]
    public enum THBFLAGS
    {
        /// <summary>
        /// Zero, so an enabled button is one with no flag bits set.
        /// </summary>
        THBF_ENABLED = 0,
        THBF_DISABLED = 0x1,
        THBF_DISMISSONCLICK = 0x2,
        THBF_NOBACKGROUND = 0x4,
        THBF_HIDDEN = 0x8,
        THBF_NONINTERACTIVE = 0x10
    }
    #endregion

    #region THBMASK Support
    public enum THBMASK
    {
        THB_BITMAP = 0x1,
        THB_ICON = 0x2,
        THB_TOOLTIP = 0x4,
        THB_FLAGS = 0x8
    }
    #endregion

    #region THUMBBUTTON Support
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct THUMBBUTTON
    {
        internal const Int32 THBN_CLICKED = 0x1800;

        [MarshalAs(UnmanagedType.U4)]
        internal THBMASK dwMask;
        internal UInt32 iId;
        internal UInt32 iBitmap;
        internal IntPtr hIcon;
        /// <summary>
        /// Inline fixed 260-character buffer, so field order and this size must match the native
        /// struct layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        internal String szTip;

        [MarshalAs(UnmanagedType.U4)]
        internal THBFLAGS dwFlags;
    }
    #endregion
}
