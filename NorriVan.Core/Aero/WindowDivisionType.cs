/*
 * Names the border sides and client area a window divides into.
 */
namespace NorriVan.Core.Aero
{
	public enum WindowDivisionType
	{
		Top,
		Left,
		Right,
		Bottom,
		Client
	}
}
