/*
 * Holds one language's translated text and its option flags; LanguageString keeps one per language
 * code and writes AutomaticTranslated back as an [Auto] line.
 */
using NorriVan.Core.Extensions;

namespace NorriVan.Core.I18n
{
    public class StringTranslation
    {
        #region Properties
        public string TranslatedText
        {
            get;
            set;
        }

        public StringTranslationOptions Options
        {
            get;
            set;
        }
        #endregion
    }
}
