/*
 * Checks the settings layers from the bottom up. XmlConfiguration keeps a tree of named nodes
 * whose string values are read through typed getters that fall back to a default and clamp to a
 * range, and it writes its file on dispose only when asked to. ConfigurationParameters builds on
 * it: without a file it writes and reloads the defaults, and a saved instance is read back in full
 * by a new one. The remaining tests cover hotkey display text and customization values saved
 * culture-independently and clamped on load.
 */
namespace NorriVan.Tests
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;

    using NorriVan.Core.Configuration;
    using NorriVan.Core.I18n;
    using NorriVan.CubeDesktop.Configuration;
    using NorriVan.DeskPose.NXT.Configuration;

    using Xunit;

    using Modes = NorriVan.CubeDesktop.Configuration.CustomizationParametersInformation.BackgroundModes;

    /// <summary>
    /// Shares the xUnit collection of the UI tests, so none of them runs in parallel with these
    /// while they rewrite the settings file.
    /// </summary>
    [Collection("Settings")]
    public class SettingsTests
    {
        /// <summary>
        /// A unique path that is not created, so a test can tell whether anything was written.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

        /// <summary>
        /// Flattens every field into one string so two hotkey lists compare field by field.
        /// </summary>
        private static string Text(HotkeyInformation h) =>
            $"{h.Modifiers}/{h.Key}/{h.ActivationCommand}/{h.DeactivationCommand}/{h.ActivationTimeout}/{h.AllowPassThrough}/{h.KeepActiveWithModifiers}";

        private static string Text(ActiveCornerInformation c) =>
            $"{c.Corner}/{c.ActivationCommand}/{c.DeactivationCommand}/{c.ActivationTimeout}/{c.Sensibility}";

        [Fact]
        public void WithoutAFileTheDefaultsAreWrittenAndReadBack()
        {
            // Without a settings file, constructing the settings writes one holding the defaults.
            TestSettingsFolder.DeleteFile();
            new ConfigurationParameters(false);
            Assert.True(File.Exists(ConfigurationParameters.ConfigurationFileName));

            var input = new ConfigurationParameters(false).InputSubsystem;
            // Default keys run D1 to D9 then D0, since 10 % 10 is 0, and apply layouts 0 to 9 in
            // that order, so D0 applies layout 9.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "D" + i % 10), input.Hotkeys.Select(h => h.Key));
            Assert.All(input.Hotkeys, h => Assert.Equal("Control", h.Modifiers));
            Assert.Equal(Enumerable.Range(0, 10).Select(i => "applylayout " + i), input.Hotkeys.Select(h => h.ActivationCommand));
            Assert.Equal(5, input.CornerSensibility);
            var corner = Assert.Single(input.ActiveCorners);
            Assert.Equal("TopLeft", corner.Corner);
            Assert.Equal("launcheffect expose", corner.ActivationCommand);
        }

        [Fact]
        public void SavedChangesAreReadBackByANewInstance()
        {
            // Restored afterwards because the saved settings set Language to es.
            var language = LanguageCenter.CurrentLanguage;
            try
            {
                TestSettingsFolder.DeleteFile();
                var saved = new ConfigurationParameters(false);
                saved.Language = "es";
                saved.StartWithWindows = true;
                saved.ShowTrayIcon = true;
                var input = saved.InputSubsystem;
                input.CornerSensibility = 40;
                input.ActivationTimeout = 250;
                saved.InputSubsystem = input;
                // These list edits come after the setter call and still reach Save, as the
                // comparisons below show.
                input.Hotkeys[0].Key = "F1";
                input.Hotkeys[0].Modifiers = "Control|Alt";
                input.Hotkeys.Add(new HotkeyInformation { Key = "E", Modifiers = "Shift", ActivationCommand = "launcheffect expose", DeactivationCommand = "applylayout 1", ActivationTimeout = 300, AllowPassThrough = false, KeepActiveWithModifiers = true });
                input.ActiveCorners[0].ActivationCommand = "applylayout 2";
                input.ActiveCorners.Add(new ActiveCornerInformation { Corner = "BottomRight", ActivationCommand = "launcheffect expose", DeactivationCommand = "applylayout 3", ActivationTimeout = 100, Sensibility = 20 });
                saved.Save();

                var loaded = new ConfigurationParameters(false);
                Assert.Equal("es", loaded.Language);
                Assert.True(loaded.StartWithWindows);
                Assert.True(loaded.ShowTrayIcon);
                Assert.Equal(40, loaded.InputSubsystem.CornerSensibility);
                Assert.Equal(250, loaded.InputSubsystem.ActivationTimeout);
                Assert.Equal(input.Hotkeys.Select(Text), loaded.InputSubsystem.Hotkeys.Select(Text));
                Assert.Equal(input.ActiveCorners.Select(Text), loaded.InputSubsystem.ActiveCorners.Select(Text));
            }
            finally
            {
                LanguageCenter.CurrentLanguage = language;
            }
        }

        [Fact]
        public void XmlSettingReadsWrittenValuesClampedToTheirRange()
        {
            var file = TempFile();
            try
            {
                // true makes disposing write the file, which the second instance then reads.
                using (var configuration = new XmlConfiguration(file, true))
                {
                    var node = configuration.Settings["Section"];
                    node["Text"].Value = "abc";
                    node["Number"].Value = "150";
                    node["Negative"].Value = "-3";
                    node["Ratio"].Value = "2.5";
                    node["On"].Value = "True";
                    node["Off"].Value = "False";
                }

                using (var configuration = new XmlConfiguration(file, false))
                {
                    var node = configuration.Settings["Section"];
                    Assert.Equal("abc", node["Text"].AsString("x"));
                    Assert.Equal(150, node["Number"].AsInteger(0));
                    // Given a range, values outside it are clamped: 150 gives 100 and -3 gives 0
                    // with range 0 to 100.
                    Assert.Equal(100, node["Number"].AsInteger(5, 0, 100));
                    Assert.Equal(0, node["Negative"].AsInteger(5, 0, 100));
                    Assert.Equal(2.5f, node["Ratio"].AsFloat(0.25f, 0f, 5f));
                    // 2.5 is clamped to the range's top of 1.
                    Assert.Equal(1f, node["Ratio"].AsFloat(0.25f, 0f, 1f));
                    Assert.True(node["On"].AsBoolean(false));
                    Assert.False(node["Off"].AsBoolean(true));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void XmlSettingGivesTheDefaultForMissingOrUnparsableValues()
        {
            // Never written: the file does not exist and saving on dispose is off, so the values
            // live only in memory.
            using (var configuration = new XmlConfiguration(TempFile(), false))
            {
                var node = configuration.Settings["Section"];
                node["Text"].Value = "abc";
                foreach (var name in new[] { "Missing", "Text" })
                {
                    // A missing value and the unparsable abc both give the default, with or
                    // without a range.
                    Assert.Equal(7, node[name].AsInteger(7));
                    Assert.Equal(7, node[name].AsInteger(7, 0, 100));
                    Assert.Equal(0.25f, node[name].AsFloat(0.25f, 0f, 5f));
                    Assert.True(node[name].AsBoolean(true));
                }

                // Reading an unset node gives a null Value rather than an error, and AsString then
                // gives the default.
                Assert.Null(node["Missing"].Value);
                Assert.Equal("x", node["Missing"].AsString("x"));
            }
        }

        [Fact]
        public void XmlConfigurationWithoutSaveOnDisposeWritesNothing()
        {
            var file = TempFile();
            try
            {
                using (var configuration = new XmlConfiguration(file, false))
                {
                    configuration.Settings["Text"].Value = "abc";
                }

                // With saving on dispose off, a set value is never written.
                Assert.False(File.Exists(file));

                using (var configuration = new XmlConfiguration(file, true))
                {
                    configuration.Settings["Text"].Value = "abc";
                }

                using (var configuration = new XmlConfiguration(file, false))
                {
                    configuration.Settings["Text"].Value = "changed";
                }

                // The change made with saving off did not replace the saved abc.
                using (var configuration = new XmlConfiguration(file, false))
                {
                    Assert.Equal("abc", configuration.Settings["Text"].Value);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void HotkeyTextJoinsModifiersAndKey()
        {
            string Show(string modifiers, string key) => new HotkeyInformation { Modifiers = modifiers, Key = key }.ToString();

            // Modifiers split at | are joined with the key by a plus sign between spaces; None or
            // empty modifiers and an empty key are left out.
            Assert.Equal("Control + Alt + D1", Show("Control|Alt", "D1"));
            Assert.Equal("D1", Show("None", "D1"));
            Assert.Equal("D1", Show("", "D1"));
            Assert.Equal("Control + Alt", Show("Control|Alt", ""));
            Assert.Equal("", Show("", ""));
        }

        [Fact]
        public void CustomizationParametersRoundTripInvariantAndClamped()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes a comma as decimal separator, so the 0.5 below shows the value
            // is stored culture-independently.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var configuration = new XmlConfiguration(TempFile(), false))
                {
                    var node = configuration.Settings["Customization"];
                    new CustomizationParametersInformation { InitialDistance = 7f, WorkspaceTransparency = 0.5f, BackgroundMode = Modes.CustomImage }.Save(node);
                    Assert.Equal("0.5", node["WorkspaceTransparency"].Value);
                    // The background mode is stored as its number.
                    Assert.Equal("10", node["BackgroundMode"].Value);

                    var loaded = CustomizationParametersInformation.Load(node);
                    // InitialDistance 7 loads as 5, clamped on load.
                    Assert.Equal(5f, loaded.InitialDistance);
                    Assert.Equal(0.5f, loaded.WorkspaceTransparency);
                    Assert.Equal(Modes.CustomImage, loaded.BackgroundMode);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
