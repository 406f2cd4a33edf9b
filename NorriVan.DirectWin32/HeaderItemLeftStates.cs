/*
 * Theme states, normal, hot and pressed, for the HP_HEADERITEMLEFT header part.
 */
namespace NorriVan.DirectWin32
{
    public enum HeaderItemLeftStates
    {
        HILS_NORMAL = 1,
        HILS_HOT = 2,
        HILS_PRESSED = 3,
    }
}
