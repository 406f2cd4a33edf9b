namespace NorriVan.DirectWin32
{
    public enum SpecialWindowHandles
    {
        // ReSharper disable InconsistentNaming
        HWND_TOP = 0,
        /// <summary>
        /// Negative members are special insert-after handles, not real windows.
        /// </summary>
        HWND_BOTTOM = 1,
        HWND_TOPMOST = -1,
        HWND_NOTOPMOST = -2,
        HWND_MESSAGE = -3

        // ReSharper restore InconsistentNaming
    }
}
