/*
 * Theme part identifiers for a header control; each pairs with a matching state enum.
 */
namespace NorriVan.DirectWin32
{
    public enum HeaderParts
    {
        HP_HEADERITEM = 1,
        HP_HEADERITEMLEFT = 2,
        HP_HEADERITEMRIGHT = 3,
        HP_HEADERSORTARROW = 4,
    }
}
