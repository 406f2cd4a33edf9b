/*
 * Icon size selectors, small, big and small2, numbered from zero.
 */
namespace NorriVan.DirectWin32
{
    public enum IconType
    {
        ICON_SMALL = 0,
        ICON_BIG = 1,
        ICON_SMALL2 = 2
    }
}
