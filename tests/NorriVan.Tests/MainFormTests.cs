namespace NorriVan.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.Win32;

    using NorriVan.Core.Extensions;
    using NorriVan.Core.I18n;
    using NorriVan.DeskPose.NXT.Configuration;
    using NorriVan.DeskPose.NXT.ConfigurationUtility;

    using Xunit;

    internal static class Ui
    {
        /// <summary>
        /// A new MainForm in language, set after the static constructor has loaded the settings. It is
        /// shown as the program shows it: Mono's ListView reports a selection only once it has a window.
        /// </summary>
        public static MainForm Start(string language = "en")
        {
            _ = MainForm.Configuration;
            LanguageCenter.CurrentLanguage = language;
            var main = new MainForm();
            main.Show();
            // The cursor animation moves panelCursor through Invoke from the animation thread, which
            // waits for this thread: it is served a little after the form is gone, so no Invoke is left
            // waiting there and holding up every other animation.
            main.Disposed += (sender, e) =>
            {
                for (var i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            };
            return main;
        }

        public static T Find<T>(this Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public static void Raise(this Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        /// <summary>
        /// Clicks the menu label and gives the panel that shows the page.
        /// </summary>
        public static Control Open(this MainForm main, string label)
        {
            main.Find<Label>(label).Raise("OnClick", EventArgs.Empty);
            return main.Controls["contentPanel"];
        }

        /// <summary>
        /// Asserts that the last change was marked unsaved, and clears the mark.
        /// </summary>
        public static void AssertChanged(this MainForm main)
        {
            var accept = main.Controls["acceptButton"];
            Assert.True(accept.Enabled);
            accept.Enabled = false;
        }
    }

    [Collection("Settings")]
    public class MainFormTests
    {
        private static readonly string[] Labels = { "labelKeyboard", "labelCorners", "labelOther", "labelGeneral" };

        [Fact]
        public void OpensOnGeneralAndEachLabelShowsAndHighlightsItsPage()
        {
            using (var main = Ui.Start())
            {
                var content = main.Controls["contentPanel"];
                var previous = main.Find<Label>("labelGeneral");
                Assert.Equal("General information", content.Find<Label>("captionLabel").Text);
                foreach (var name in Labels)
                {
                    var label = main.Find<Label>(name);
                    Assert.Equal(label.Text, main.Open(name).Find<Label>("captionLabel").Text);
                    Assert.Single(content.Controls);
                    Assert.Equal(Color.SteelBlue, label.ForeColor);
                    Assert.Equal(Color.Black, previous.ForeColor);
                    previous = label;
                }

                Assert.False(main.Controls["acceptButton"].Enabled);
                MainForm.MarkDirty();
                main.AssertChanged();

                // Accepting saves, applies the start with Windows choice as the close prompt does, and clears the mark.
                var startWithWindows = MainForm.Configuration.StartWithWindows;
                const string Run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
                Registry.CurrentUser.CreateSubKey(Run).Dispose();
                foreach (var start in new[] { true, false })
                {
                    TestSettingsFolder.DeleteFile();
                    MainForm.Configuration.StartWithWindows = start;
                    MainForm.MarkDirty();
                    main.Controls["acceptButton"].Raise("OnClick", EventArgs.Empty);
                    Assert.False(main.Controls["acceptButton"].Enabled);
                    Assert.Equal(start, new ConfigurationParameters(false).StartWithWindows);
                    using (var run = Registry.CurrentUser.OpenSubKey(Run))
                        Assert.Equal(start, run.GetValue("DeskPoseNXT") != null);
                }

                MainForm.Configuration.StartWithWindows = startWithWindows;
            }
        }

        [Fact]
        public void ShippedLanguageFileHasSpanishForEveryText()
        {
            try
            {
                // After the settings are loaded, which loads the language file beside the program.
                _ = MainForm.Configuration;
                LanguageCenter.FileName = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "DeskPose.lang");
                var texts = new HashSet<string>();
                using (var main = Ui.Start())
                {
                    foreach (var name in Labels)
                    {
                        main.Open(name);
                        texts.UnionWith(main.GetAllControls().Where(c => c is Label || c is ButtonBase).Select(c => c.Text));
                    }
                }

                // One-letter texts are Marlett glyphs; "Control" is the same word in Spanish.
                LanguageCenter.CurrentLanguage = "es";
                Assert.DoesNotContain(texts, t => t.Length > 1 && t != "Control" && LanguageCenter.Translate(t) == t);
                using (var main = Ui.Start("es"))
                {
                    Assert.Equal("Atajos de teclado", main.Find<Label>("labelKeyboard").Text);
                    Assert.Equal("Atajos de teclado", main.Open("labelKeyboard").Find<Label>("captionLabel").Text);
                }
            }
            finally
            {
                LanguageCenter.CurrentLanguage = "en";
            }
        }
    }
}
