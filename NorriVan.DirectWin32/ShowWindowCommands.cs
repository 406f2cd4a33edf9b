namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Show states for ShowWindow.
    /// </summary>
    public enum ShowWindowCommands
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOW = 5,
        SW_MINIMIZE = 6,
        SW_RESTORE = 9,
    }
}
