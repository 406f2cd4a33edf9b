/*
 * Theme states for a scroll bar, numbered one through four.
 */
namespace NorriVan.DirectWin32
{
    public enum ScrollBarStates
    {
        SCRBS_NORMAL = 1,
        SCRBS_HOT = 2,
        SCRBS_PRESSED = 3,
        SCRBS_DISABLED = 4,
    }
}
