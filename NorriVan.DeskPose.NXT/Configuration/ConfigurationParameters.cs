/*
 * Reads and writes the global settings and the input subsystem settings in
 * DeskPose.Configuration.xml under the NorriVan folder. The constructor first points
 * LanguageCenter at the language file. When the configuration file is missing, or clean is true,
 * it opens a fresh configuration and seeds it with default input subsystem values. It then opens
 * the file again to read each value. Save writes the same keys back, so the key names in both
 * places must match.
 */
namespace NorriVan.DeskPose.NXT.Configuration
{
    using System.Globalization;
    using System.IO;

    using NorriVan.Core.Configuration;
    using NorriVan.Core.Extensions;
    using NorriVan.Core.I18n;
    using NorriVan.Core.IO;

    public class ConfigurationParameters
    {
        public ConfigurationParameters(bool clean)
        {
            // This is set first, ahead of the MatchingLanguage fallback and the CurrentLanguage
            // assignment below.
            LanguageCenter.FileName = LanguageFileName;

            // With clean set, an existing file is reseeded with defaults even though it exists;
            // only the InputSubsystem section is seeded, and the Global keys rely on the read-time
            // defaults.
            if (!File.Exists(ConfigurationFileName) || clean)
            {
                using (var newConfig = new XmlConfiguration(ConfigurationFileName, true))
                {
                    InputSubsystemInformation.FromDefaults().Save(newConfig.Settings["InputSubsystem"]);
                }
            }
                                
            using (var configuration = new XmlConfiguration(ConfigurationFileName, true))
            {
                // A missing language falls back to LanguageCenter.MatchingLanguage, and both flags
                // below default to false.
                this.Language = configuration.Settings["Global"]["Language"].AsString(LanguageCenter.MatchingLanguage);
                LanguageCenter.CurrentLanguage = this.Language;
                this.StartWithWindows = configuration.Settings["Global"]["StartWithWindows"].AsBoolean(false);
                this.ShowTrayIcon = configuration.Settings["Global"]["ShowTrayIcon"].AsBoolean(false);               
                this.InputSubsystem = InputSubsystemInformation.Load(configuration.Settings["InputSubsystem"]);
            }
        }

        public InputSubsystemInformation InputSubsystem { get; set; }

        public string Language { get; set; }

        public bool StartWithWindows { get; set; }

        public bool ShowTrayIcon { get; set; }

        public static string ConfigurationFileName
        {
            get
            {
                return Utilities.NorriVanFolder + "\\DeskPose.Configuration.xml";
            }
        }

        public static string LanguageFileName
        {
            get
            {
                var applicationPath = EnvironmentExtensions.ApplicationPath;

                // The path is built by plain concatenation, so ApplicationPath must end with a
                // separator; LanguageFiles two folders up wins over a DeskPose.lang beside the
                // application.
                if (File.Exists(applicationPath + "..\\..\\LanguageFiles\\DeskPose.lang"))
                {
                    return applicationPath + "..\\..\\LanguageFiles\\DeskPose.lang";
                }

                return applicationPath + "DeskPose.lang";
            }
        }
            
        public void Save()
        {
            using (var configuration = new XmlConfiguration(ConfigurationFileName, true))
            {
                configuration.Settings["Global"]["Language"].Value = this.Language;
                // InvariantCulture keeps the stored text as True or False whatever the current
                // culture.
                configuration.Settings["Global"]["StartWithWindows"].Value = this.StartWithWindows.ToString(CultureInfo.InvariantCulture);
                configuration.Settings["Global"]["ShowTrayIcon"].Value = this.ShowTrayIcon.ToString(CultureInfo.InvariantCulture);
                // InputSubsystem must not be null here; the constructor always assigns it from
                // Load.
                this.InputSubsystem.Save(configuration.Settings["InputSubsystem"]);
            }
        }

    }
}
