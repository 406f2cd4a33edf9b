namespace NorriVan.DirectWin32
{
    /// <summary>
    /// A collection of utility functions.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Gets the window style.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        public static WindowStyleFlags GetWindowStyle(nint handle)
        {
            // GetWindowLongPtr returns a pointer-sized value; only the low 32 bits carry style
            // flags, so the upper half is masked off before the cast.
            var style = (long)Unmanaged.GetWindowLongPtr(handle, (int)WindowLongIndexFlags.GWL_STYLE);
            return (WindowStyleFlags)(style & uint.MaxValue);
        }

        /// <summary>
        /// Gets the window extended style.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        public static ExtendedWindowStyleFlags GetWindowExtendedStyle(nint handle)
        {
            // Extended styles are also 32-bit flags, so the pointer-sized result is masked to its
            // low 32 bits, as for the style.
            var exStyle = (long)Unmanaged.GetWindowLongPtr(handle, (int)WindowLongIndexFlags.GWL_EXSTYLE);
            return (ExtendedWindowStyleFlags)(exStyle & uint.MaxValue);
        }
    }
}
