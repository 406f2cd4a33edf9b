namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Predefined resource type ids.
    /// </summary>
    public enum ResourceType
    {
        RT_RCDATA = 10,
    }
}
