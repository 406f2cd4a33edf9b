namespace NorriVan.Tests
{
    using System;
    using System.IO;

    using NorriVan.DeskPose.NXT.Configuration;

    using Xunit;

    /// <summary>
    /// Test classes touching the settings or MainForm join this collection: they run one at a time,
    /// with the settings file in a fresh temporary folder instead of the user's.
    /// </summary>
    [CollectionDefinition("Settings")]
    public class SettingsCollection : ICollectionFixture<TestSettingsFolder>
    {
    }

    public class TestSettingsFolder : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "NorriVan.Tests." + Guid.NewGuid().ToString("N"));

        public TestSettingsFolder()
        {
            // Mono's ApplicationData follows XDG_CONFIG_HOME each time it is asked.
            Directory.CreateDirectory(this.folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.folder);
        }

        /// <summary>
        /// Removes the settings file, so the next ConfigurationParameters starts from the defaults.
        /// </summary>
        public static void DeleteFile() => File.Delete(ConfigurationParameters.ConfigurationFileName);

        public void Dispose() => Directory.Delete(this.folder, true);
    }
}
