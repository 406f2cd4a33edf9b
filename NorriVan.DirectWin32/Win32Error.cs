namespace NorriVan.DirectWin32
{
    /// <summary>
    /// System error codes.
    /// </summary>
    public enum Win32Error
    {
        NO_ERROR = 0,
    }
}
