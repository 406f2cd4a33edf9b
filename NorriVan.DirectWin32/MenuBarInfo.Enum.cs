namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Object ids for GetMenuBarInfo.
    /// </summary>
    public enum MenuBarInfo
    {
        OBJID_MENU = -3,
    }
}
