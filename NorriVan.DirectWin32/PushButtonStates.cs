/*
 * Theme states for a push button, numbered one through five.
 */
namespace NorriVan.DirectWin32
{
    public enum PushButtonStates
    {
        PBS_NORMAL = 1,
        PBS_HOT = 2,
        PBS_PRESSED = 3,
        PBS_DISABLED = 4,
        PBS_DEFAULTED = 5,
    }
}
