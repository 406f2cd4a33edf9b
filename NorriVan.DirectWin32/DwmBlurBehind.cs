/*
 * Blur-behind options; each value is a separate bit that can be combined.
 */
namespace NorriVan.DirectWin32
{
    public enum DwmBlurBehind
    {
        Enable = 1,
        BlurRegion = 2,
        TransitionOnMaximized = 4
    }
}
