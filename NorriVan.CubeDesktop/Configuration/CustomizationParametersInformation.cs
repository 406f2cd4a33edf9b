/*
 * Moves the cube desktop's view and background settings to and from an XmlSetting node. Save
 * writes each property as a string under a child key of the same name, and Load reads those keys
 * back into a new instance.
 */
using NorriVan.Core.Configuration;
using System.Globalization;

namespace NorriVan.CubeDesktop.Configuration
{
    public class CustomizationParametersInformation
    {
        public float InitialDistance { get; set; }
        public float WorkspaceTransparency { get; set; }
        public float WindowTransparency { get; set; }
        public BackgroundModes BackgroundMode { get; set; }
        public string CustomBackgroundImage { get; set; }

        public enum BackgroundModes
        {
            WhiteGradient,
            BlackGradient,
            GrayGradient,
            BlueGradient,
            Concrete,
            /// <summary>
            /// Saved as its integer value, so this member is stored as 10, not 5, and existing
            /// members must keep their numbers for saved files to load back the same mode.
            /// </summary>
            CustomImage = 10
        }

        internal void Save(XmlSetting node)
        {
            // InvariantCulture keeps the period separator, so 0.25 is written as "0.25" under any
            // user locale.
            node["InitialDistance"].Value = InitialDistance.ToString(CultureInfo.InvariantCulture);
            node["WorkspaceTransparency"].Value = WorkspaceTransparency.ToString(CultureInfo.InvariantCulture);
            node["WindowTransparency"].Value = WindowTransparency.ToString(CultureInfo.InvariantCulture);
            node["BackgroundMode"].Value = ((int)BackgroundMode).ToString(CultureInfo.InvariantCulture);
            node["CustomBackgroundImage"].Value = CustomBackgroundImage;
        }

        internal static CustomizationParametersInformation Load(XmlSetting node)
        {
            CustomizationParametersInformation c = new CustomizationParametersInformation();
            c.InitialDistance = node["InitialDistance"].AsFloat(0.25f, 0.0f, 5.0f);
            c.WorkspaceTransparency = node["WorkspaceTransparency"].AsFloat(1.0f, 0.0f, 1.0f);
            c.WindowTransparency = node["WindowTransparency"].AsFloat(1.0f, 0.0f, 1.0f);
            // The stored integer is cast straight back to the enum, reversing the int cast in
            // Save.
            c.BackgroundMode = (BackgroundModes)node["BackgroundMode"].AsInteger(0);
            c.CustomBackgroundImage = node["CustomBackgroundImage"].AsString(null);
            return c;
        }
    }
}
