/*
 * Theme part identifiers for an edit control's text and caret.
 */
namespace NorriVan.DirectWin32
{
    public enum EditParts
    {
        EP_EDITTEXT = 1,
        EP_CARET = 2,
    }
}
