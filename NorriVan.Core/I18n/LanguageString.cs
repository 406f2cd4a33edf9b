using System;
using System.Collections.Generic;
using NorriVan.Core.Extensions;
using System.IO;

namespace NorriVan.Core.I18n
{
    /// <summary>
    /// Holds an original text and its translations keyed by lower-case language code.
    /// </summary>
    public class LanguageString
    {
        #region Variables
        private Dictionary<string, StringTranslation> translations = new Dictionary<string, StringTranslation>();
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the original text.
        /// </summary>
        public string Original
        {
            get;
            set;
        }

        /// <summary>
        /// Gets all supported languages.
        /// </summary>
        public IEnumerable<string> SupportedLanguages
        {
            get
            {
                return translations.Keys;
            }
        }
        #endregion

        #region Indexer
        /// <summary>
        /// Gets or sets the translation for the specific language code.
        /// </summary>
        /// <param name="code">The language code.</param>
        /// <returns>The translated text or the original if the language code wasn't there.</returns>
        /// <remarks>Setting this property replaces an existing translation for the language code.</remarks>
        public string this[string code]
        {
            get
            {
                // A code with no stored translation falls back to Original.
                StringTranslation translation = translations.TryGetValue(code);
                return (translation == null) ? Original : translation.TranslatedText;
            }
            set
            {
                // Replacing a translation resets its Options, so any automatic-translation flag is
                // dropped.
                translations[code] = new StringTranslation { TranslatedText = value };
            }
        }
        #endregion

        #region Internal Methods
        internal void LoadTranslations(StreamReader reader)
        {
            string line = reader.ReadLine();
            // The opening brace must be the whole line exactly, since this line is not trimmed.
            if (line != "{")
            {
                throw new Exception("Invalid language file format. Expecting { character.");
            }

            StringTranslationOptions options = StringTranslationOptions.None;
            // Lines inside the block are trimmed; the block ends only at a line reading "}", and the
            // file must not end before it.
            while ((line = reader.ReadLine()?.Trim() ?? throw new Exception("Invalid language file format. Expecting } character.")) != "}")
            {
                if (!string.IsNullOrEmpty(line))
                {
                    if (line == "[Auto]")
                    {
                        // The [Auto] marker applies to the next translation line only and is reset
                        // after it.
                        options |= StringTranslationOptions.AutomaticTranslated;
                    }
                    else
                    {
                        // Splitting only at the first '=' lets the text contain '='; "de=a=b"
                        // gives code "de" and text "a=b".
                        string[] parts = line.Split(new char[] { '=' }, 2);
                        if (parts.Length != 2)
                        {
                            throw new Exception("Invalid language file format. A translation must contain a language code and a text.");
                        }
                        // Codes are matched in lower case and must be known to
                        // LanguageCenter.Languages.
                        string code = parts[0].ToLower();
                        if (!LanguageCenter.Languages.ContainsKey(code))
                        {
                            throw new Exception(string.Format("Invalid language file format. The language code {0} is invalid.", code));
                        }

                        // A code repeated within one block makes Add throw.
                        translations.Add(code, new StringTranslation { TranslatedText = parts[1], Options = options });
                        options = StringTranslationOptions.None;
                    }
                }
            }
        }

        internal void SaveTranslations(StreamWriter writer)
        {
            writer.WriteLine("{");
            translations.ForEach((translation) =>
            {
                if (translation.Value.Options.HasFlag(StringTranslationOptions.AutomaticTranslated))
                {
                    // The marker goes before its translation, matching the order LoadTranslations
                    // expects.
                    writer.WriteLine("\t[Auto]");
                }
                writer.WriteLine("\t{0}={1}", translation.Key, translation.Value.TranslatedText);
            });
            writer.WriteLine("}");
            // A blank line separates consecutive blocks in the file.
            writer.WriteLine();
        }
        #endregion
    }
}
