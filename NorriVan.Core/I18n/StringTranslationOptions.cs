/*
 * Bit flags for translating strings; None means no option is set.
 */
namespace NorriVan.Core.I18n
{
	[System.Flags]
	public enum StringTranslationOptions
	{
		None = 0,
		AutomaticTranslated = 1 << 0
	}
}
