namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Relationships that GetWindow can follow.
    /// </summary>
    public enum GetWindowCommands : uint
    {
        GW_OWNER = 4u,
    }
}
