namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Indexes for GetSystemMetrics.
    /// </summary>
    public enum SystemMetric
    {
        SM_CXVSCROLL = 2,
        SM_CYHSCROLL = 3,
        SM_CXSMICON = 49,
        SM_CYSMICON = 50,
    }
}
