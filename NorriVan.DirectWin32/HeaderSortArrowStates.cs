/*
 * Theme states for the HP_HEADERSORTARROW part: sorted up or down.
 */
namespace NorriVan.DirectWin32
{
    public enum HeaderSortArrowStates
    {
        HSAS_SORTEDUP = 1,
        HSAS_SORTEDDOWN = 2,
    }
}
