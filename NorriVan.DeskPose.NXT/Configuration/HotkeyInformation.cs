/*
 * Holds one hotkey binding: its key and modifiers, the commands to run on activation and
 * deactivation, a timeout, and two behaviour flags. Save writes each field as text into a child of
 * an XmlSetting node, and Load reads the same child names back. ToString builds a readable label
 * from the key and modifiers.
 */
namespace NorriVan.DeskPose.NXT.Configuration
{
    using System;

    using NorriVan.Core.Configuration;

    /// <summary>
    /// Represents an hotkey information.
    /// </summary>
    public class HotkeyInformation
    {
        /// <summary>
        /// Key.
        /// </summary>
        public string Key;

        /// <summary>
        /// Modifiers.
        /// </summary>
        public string Modifiers;
       
        /// <summary>
        /// The command to execute on hotkey activation.
        /// </summary>
        public string ActivationCommand;

        /// <summary>
        ///  The command to execute on hotkey deactivation.
        /// </summary>
        public string DeactivationCommand;

        /// <summary>
        ///  What is the time to wait before considering the hotkey activated.
        /// </summary>
        public int ActivationTimeout;

        public bool AllowPassThrough;

        public bool KeepActiveWithModifiers;

        internal void Save(XmlSetting node)
        {
            node["Key"].Value = this.Key;
            node["Modifiers"].Value = this.Modifiers;
            node["ActivationCommand"].Value = this.ActivationCommand;
            node["DeactivationCommand"].Value = this.DeactivationCommand;
            node["ActivationTimeout"].Value = this.ActivationTimeout.ToString();
            node["AllowPassThrough"].Value = this.AllowPassThrough.ToString();
            node["KeepActiveWithModifiers"].Value = this.KeepActiveWithModifiers.ToString();
        }

        /// <summary>
        /// Missing entries become "None" for each string, -1 for the timeout, true for
        /// AllowPassThrough and false for KeepActiveWithModifiers.
        /// </summary>
        internal static HotkeyInformation Load(XmlSetting node)
        {
            return new HotkeyInformation
                   {
                       Key = node["Key"].AsString("None"),
                       Modifiers = node["Modifiers"].AsString("None"),
                       ActivationCommand = node["ActivationCommand"].AsString("None"),
                       DeactivationCommand = node["DeactivationCommand"].AsString("None"),
                       ActivationTimeout = node["ActivationTimeout"].AsInteger(-1),
                       AllowPassThrough = node["AllowPassThrough"].AsBoolean(true),
                       KeepActiveWithModifiers = node["KeepActiveWithModifiers"].AsBoolean(false)
                   };
        }

        public override string ToString()
        {
            // Modifiers are pipe-separated, and "None" or empty means no modifiers. For example,
            // "Control|Alt" with Key "F1" gives "Control + Alt + F1". An empty Key gives "Control
            // + Alt". Modifiers "None" with Key "F1" gives "F1". Key "None" is not special-cased.
            var modifier = string.IsNullOrEmpty(Modifiers) || Modifiers == "None" ? string.Empty : Modifiers.Replace("|", " + ");
            if (string.IsNullOrEmpty(Key)) return modifier;
            if (string.IsNullOrEmpty(modifier))
                return Key;
            return modifier + " + " + Key;
        }
    }
}
