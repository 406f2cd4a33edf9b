/*
 * Theme states, normal, hot and pressed, for the HP_HEADERITEMRIGHT header part.
 */
namespace NorriVan.DirectWin32
{
    public enum HeaderItemRightStates
    {
        HIRS_NORMAL = 1,
        HIRS_HOT = 2,
        HIRS_PRESSED = 3,
    }
}
