/*
 * Theme parts of a progress bar: bar and chunk, horizontal and vertical.
 */
namespace NorriVan.DirectWin32
{
    public enum ProgressParts
    {
        PP_BAR = 1,
        PP_BARVERT = 2,
        PP_CHUNK = 3,
        PP_CHUNKVERT = 4,
    }
}
