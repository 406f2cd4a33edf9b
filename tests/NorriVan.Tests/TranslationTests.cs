/*
 * Tests LanguageCenter by pointing its static FileName at a temporary language file, running
 * assertions, then restoring that static state.
 */
using System;
using System.IO;
using NorriVan.Core.I18n;
using Xunit;

namespace NorriVan.Tests
{
    [Collection("Settings")]
    public class TranslationTests
    {
        /// <summary>
        /// The finally block restores language and file name even when the test fails, so later
        /// tests in this collection see the original state.
        /// </summary>
        private static void WithLanguageFile(string text, Action test)
        {
            string file = Path.GetTempFileName(), oldFile = LanguageCenter.FileName, oldLanguage = LanguageCenter.CurrentLanguage;
            try
            {
                File.WriteAllText(file, text);
                LanguageCenter.FileName = file;
                test();
            }
            finally
            {
                LanguageCenter.CurrentLanguage = oldLanguage;
                LanguageCenter.FileName = oldFile;
                File.Delete(file);
            }
        }

        [Fact]
        public void Translate_GivesCurrentLanguageOrOriginal()
        {
            WithLanguageFile("Hello\n{\n\tes=Hola\n}\n\nSave\n{\n\t[Auto]\n\tES=Guardar=Sí\n}\n", () =>
            {
                LanguageCenter.CurrentLanguage = "es";
                Assert.Equal("Hola", LanguageCenter.Translate("Hello"));
                // The upper-case ES code still matches "es", and only the first '=' splits code
                // from text, giving "Guardar=Sí".
                Assert.Equal("Guardar=Sí", LanguageCenter.Translate("Save"));
                // A key missing from the file comes back unchanged.
                Assert.Equal("Unknown", LanguageCenter.Translate("Unknown"));
                LanguageCenter.CurrentLanguage = "en";
                Assert.Equal("Hello", LanguageCenter.Translate("Hello"));
            });
        }

        [Fact]
        public void LoadingBadBlocks_Throws()
        {
            // Pairs of file text, then a fragment the error message must contain; the loop steps
            // by two.
            var cases = new[] { "Hello\n es=Hola\n", "{", "Hello\n{\nHola\n}\n", "a text", "Hello\n{\nzz=Hola\n}\n", "code zz" };
            for (var i = 0; i < cases.Length; i += 2)
            {
                // The test action is empty, so the exception comes from WithLanguageFile's own
                // steps.
                Assert.Contains(cases[i + 1], Assert.Throws<Exception>(() => WithLanguageFile(cases[i], () => { })).Message);
            }
        }
    }
}
