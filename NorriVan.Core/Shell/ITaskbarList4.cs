/*
 * Declares the shell's taskbar list COM interface so managed code can add taskbar tabs, show
 * progress, and set overlay icons, thumbnail toolbars, tooltips and clips for a window handle.
 * Methods from ITaskbarList through ITaskbarList3 are listed in native order, because an
 * IUnknown-based interface is called by slot position and any reordering or gap calls the wrong
 * method. With PreserveSig the result is returned, or dropped for void methods, rather than
 * thrown; SetTabProperties lacks it, so a failing result there raises an exception.
 */
using System;
using System.Runtime.InteropServices;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Shell
{
    /// <summary>
    /// The GUID selects this exact interface, and IUnknown-only dispatch means no late binding by
    /// name.
    /// </summary>
    [ComImport]
    [Guid("C43DC798-95D1-4BEA-9030-BB99E2983A1A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ITaskbarList4
    {
        // ITaskbarList
        [PreserveSig]
        void HrInit();
        [PreserveSig]
        void AddTab(IntPtr hWnd);
        [PreserveSig]
        void DeleteTab(IntPtr hWnd);
        [PreserveSig]
        void ActivateTab(IntPtr hWnd);
        [PreserveSig]
        void SetActiveAlt(IntPtr hWnd);

        // ITaskbarList2
        [PreserveSig]
        void MarkFullscreenWindow(
            IntPtr hWnd,
            [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);

        // ITaskbarList3
        [PreserveSig]
        void SetProgressValue(IntPtr hWnd, ulong ullCompleted, ulong ullTotal);

        [PreserveSig]
        void SetProgressState(IntPtr hWnd, TBPFLAG tbpFlags);

        [PreserveSig]
        void RegisterTab(IntPtr hWndTab, IntPtr hWndMDI);
        [PreserveSig]
        void UnregisterTab(IntPtr hWndTab);
        [PreserveSig]
        void SetTabOrder(IntPtr hWndTab, IntPtr hWndInsertBefore);
        [PreserveSig]
        void SetTabActive(IntPtr hWndTab, IntPtr hWndMDI, uint dwReserved);
        [PreserveSig]
        HRESULT ThumbBarAddButtons(IntPtr hWnd, uint cButtons,
            [MarshalAs(UnmanagedType.LPArray)]
            THUMBBUTTON[] pButtons);

        [PreserveSig]
        HRESULT ThumbBarUpdateButtons(IntPtr hWnd, uint cButtons,
            [MarshalAs(UnmanagedType.LPArray)]
            THUMBBUTTON[] pButtons);

        [PreserveSig]
        void ThumbBarSetImageList(IntPtr hWnd, IntPtr hIml);
        [PreserveSig]
        void SetOverlayIcon(
            IntPtr hWnd,
            IntPtr hIcon,
            [MarshalAs(UnmanagedType.LPWStr)] string pszDescription);
        [PreserveSig]
        void SetThumbnailTooltip(
            IntPtr hWnd,
            [MarshalAs(UnmanagedType.LPWStr)] string pszTip);
        [PreserveSig]
        void SetThumbnailClip(IntPtr hWnd, ref RECT Clip);

        // ITaskbarList4
        void SetTabProperties(IntPtr hWndTab, STPFLAG stpFlags);
    }
}
