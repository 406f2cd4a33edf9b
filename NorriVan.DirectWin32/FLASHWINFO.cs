using System;
using System.Runtime.InteropServices;

namespace NorriVan.DirectWin32
{
    #region FLASHWINFO
    /// <summary>
    /// Natural alignment puts hwnd at pointer alignment, as the native struct has it; cbSize must
    /// be set to the marshalled size of this struct before the struct is passed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FLASHWINFO
    {
        /// <summary>
        /// The size of the structure, in bytes.
        /// </summary>
        public int cbSize;

        /// <summary>
        /// A handle to the window to be flashed. The window can be either opened or minimized.
        /// </summary>
        public IntPtr hwnd;

        /// <summary>
        /// The flash status.
        /// </summary>
        public int dwFlags;

        /// <summary>
        /// The number of times to flash the window.
        /// </summary>
        public int uCount;

        /// <summary>
        /// The rate at which the window is to be flashed, in milliseconds.
        /// </summary>
        public int dwTimeout;
    }
    #endregion
}
