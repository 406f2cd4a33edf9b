namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Offsets for GetClassLongPtr.
    /// </summary>
    public enum GCLP
    {
        GCLP_HICON = -14,
        GCLP_HICONSM = -34,
    }
}
