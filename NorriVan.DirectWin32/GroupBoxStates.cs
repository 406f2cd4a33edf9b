/*
 * Theme states for a group box: normal or disabled, from one.
 */
namespace NorriVan.DirectWin32
{
    public enum GroupBoxStates
    {
        GBS_NORMAL = 1,
        GBS_DISABLED = 2
    }
}
