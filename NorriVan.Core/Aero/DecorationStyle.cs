/*
 * Lists the three window decoration styles a caller can pick from.
 */
namespace NorriVan.Core.Aero
{
	public enum DecorationStyle
	{
		WindowsVista,
		Windows7,
		Windows8
	}
}
