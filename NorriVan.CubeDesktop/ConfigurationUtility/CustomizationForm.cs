/*
 * Binds the reflection, antialiasing and lighting flags of the shared MainForm.Configuration to
 * three check boxes. Toggling any of them copies all three back and calls MainForm.MarkDirty.
 */
using System;
using System.Windows.Forms;

namespace NorriVan.CubeDesktop.ConfigurationUtility
{
    public partial class CustomizationForm : BaseForm
    {
        // Fields
        private bool initialized;

        // Methods
        public CustomizationForm()
        {
            this.InitializeComponent();
            this.cbReflection.Checked = MainForm.Configuration.EnableReflection;
            this.cbAntialiasing.Checked = MainForm.Configuration.EnableAntialiasing;
            this.cbLighting.Checked = MainForm.Configuration.EnableLighting;
            // Set last so that CheckedChanged events raised by the loading assignments above are
            // ignored. Otherwise they would save the not-yet-loaded boxes' false values.
            this.initialized = true;
        }

        private void cbReflection_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateConfiguration();
        }

        private void UpdateConfiguration()
        {
            if (this.initialized)
            {
                MainForm.Configuration.EnableReflection = this.cbReflection.Checked;
                MainForm.Configuration.EnableAntialiasing = this.cbAntialiasing.Checked;
                MainForm.Configuration.EnableLighting = this.cbLighting.Checked;
                MainForm.MarkDirty();
            }
        }
    }
}
