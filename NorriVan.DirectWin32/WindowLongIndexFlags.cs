namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Offsets for GetWindowLongPtr and SetWindowLongPtr.
    /// </summary>
    public enum WindowLongIndexFlags
    {
        GWL_STYLE = -16,
        GWL_EXSTYLE = -20,
    }
}
