/*
 * Theme states for a size box: right- or left-aligned.
 */
namespace NorriVan.DirectWin32
{
    public enum SizeBoxStates
    {
        SZB_RIGHTALIGN = 1,
        SZB_LEFTALIGN = 2,
    }
}
