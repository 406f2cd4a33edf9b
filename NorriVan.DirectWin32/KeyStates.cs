/*
 * Key state bits: bit 0 marks a toggled key, bit 15 (32768) a pressed key.
 */
namespace NorriVan.DirectWin32
{
    public enum KeyStates
    {
        KeyToggled = 1,
        KeyPressed = 32768
    }
}
