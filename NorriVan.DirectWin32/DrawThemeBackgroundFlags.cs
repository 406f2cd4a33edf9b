/*
 * Options for drawing a theme background; each member is its own bit, so values can be OR-ed
 * together.
 */
namespace NorriVan.DirectWin32
{
    public enum DrawThemeBackgroundFlags : uint
    {
        ClipRect = 0x00000001u,
        DrawSolid = 0x00000002u,
        OmitBorder = 0x00000004u,
        OmitContent = 0x00000008u,
        ComputingRegion = 0x00000010u,
        MirrorDC = 0x00000020u
    }
}
