namespace NorriVan.DeskPose.NXT.Configuration
{
    using NorriVan.Core.Configuration;

    /// <summary>
    /// Represents an active corner information.
    /// </summary>
    public class ActiveCornerInformation
    {
        /// <summary>
        /// Stored and restored as plain text, with "None" used when the entry is missing.
        /// </summary>
        public string Corner;

        /// <summary>
        /// The command to execute on active corner activation.
        /// </summary>
        public string ActivationCommand;

        /// <summary>
        ///  The command to execute on active corner deactivation.
        /// </summary>
        public string DeactivationCommand;

        /// <summary>
        ///  What is the time to wait before considering the active corner activated.
        /// </summary>
        public int ActivationTimeout;

        public int Sensibility;

        internal void Save(XmlSetting node)
        {
            node["Corner"].Value = this.Corner;
            node["ActivationCommand"].Value = this.ActivationCommand;
            node["DeactivationCommand"].Value = this.DeactivationCommand;
            // Numbers are stored as text so that Load can read them back with AsInteger.
            node["ActivationTimeout"].Value = this.ActivationTimeout.ToString();
            node["Sensibility"].Value = this.Sensibility.ToString();
        }

        /// <summary>
        /// Missing entries load as "None" for the text fields and -1 for the timeout and
        /// sensibility, so a partly written node still yields a complete object.
        /// </summary>
        internal static ActiveCornerInformation Load(XmlSetting node)
        {
            return new ActiveCornerInformation
                       {
                           Corner = node["Corner"].AsString("None"),
                           ActivationCommand = node["ActivationCommand"].AsString("None"),
                           DeactivationCommand = node["DeactivationCommand"].AsString("None"),
                           ActivationTimeout = node["ActivationTimeout"].AsInteger(-1),
                           Sensibility = node["Sensibility"].AsInteger(-1)
                       };
        }
    }
}
