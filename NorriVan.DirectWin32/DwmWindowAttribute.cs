namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Attributes for DwmGetWindowAttribute and DwmSetWindowAttribute.
    /// </summary>
    public enum DwmWindowAttribute : uint
    {
        DWMWA_CAPTION_BUTTON_BOUNDS = 5u,
        DWMWA_EXTENDED_FRAME_BOUNDS = 9u,
        DWMWA_DISALLOW_PEEK = 11u,
        DWMWA_EXCLUDED_FROM_PEEK = 12u,
    }
}
