using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NorriVan.Core.Extensions;

namespace NorriVan.Core.I18n
{
    /// <summary>
    /// The known languages, the current one, and the translations read from FileName.
    /// </summary>
    public static class LanguageCenter
    {
        #region Variables
        private static Dictionary<string, LanguageString> strings = new Dictionary<string, LanguageString>();
        private static string fileName;
        #endregion

        #region Properties
        /// <summary>
        /// Language codes and their names.
        /// </summary>
        public static Dictionary<string, string> Languages { get; } = new Dictionary<string, string> { { "en", "English" }, { "es", "Español" } };

        public static string CurrentLanguage { get; set; } = "en";

        /// <summary>
        /// The UI culture's language when it is known, else "en".
        /// </summary>
        public static string MatchingLanguage
        {
            get
            {
                string code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                return Languages.ContainsKey(code) ? code : "en";
            }
        }

        /// <summary>
        /// Setting it loads the file: each original text on its own line, followed by its block of
        /// translations. A missing file leaves no translations.
        /// </summary>
        public static string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                strings.Clear();
                if (!File.Exists(value)) return;
                using (var reader = new StreamReader(value))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line)) continue;
                        var text = new LanguageString { Original = line };
                        text.LoadTranslations(reader);
                        strings[line] = text;
                    }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The current language's text for a known original, else the text itself.
        /// </summary>
        public static string Translate(string text)
        {
            LanguageString translation = strings.TryGetValue(text);
            return (translation == null) ? text : translation[CurrentLanguage];
        }
        #endregion
    }
}
