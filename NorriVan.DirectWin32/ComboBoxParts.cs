/*
 * Theme part identifier for a combo box's drop-down button.
 */
namespace NorriVan.DirectWin32
{
    public enum ComboBoxParts
    {
        CP_DROPDOWNBUTTON = 1,
    }
}
