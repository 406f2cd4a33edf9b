/*
 * Theme states of a combo box, numbered one through four.
 */
namespace NorriVan.DirectWin32
{
    public enum ComboBoxStates
    {
        CBXS_NORMAL = 1,
        CBXS_HOT = 2,
        CBXS_PRESSED = 3,
        CBXS_DISABLED = 4,
    }
}
