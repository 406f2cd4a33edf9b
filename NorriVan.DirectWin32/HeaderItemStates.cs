/*
 * Theme states, normal, hot and pressed, for the HP_HEADERITEM header part.
 */
namespace NorriVan.DirectWin32
{
    public enum HeaderItemStates
    {
        HIS_NORMAL = 1,
        HIS_HOT = 2,
        HIS_PRESSED = 3,
    }
}
