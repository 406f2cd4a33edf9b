/*
 * Mirrors four ControlSubsystem flags of the shared MainForm.Configuration in check boxes. Each
 * box raises OnCheckedChange, which copies all four states back and marks the configuration dirty.
 */
using System;
using System.Windows.Forms;

namespace NorriVan.CubeDesktop.ConfigurationUtility
{
    public partial class ControlForm : BaseForm
    {
        // Fields
        private bool initialized;

        // Methods
        public ControlForm()
        {
            this.InitializeComponent();
            this.cb3DMovement.Checked = MainForm.Configuration.ControlSubsystem.EnableFull3DMovement;
            this.cbAutoStick.Checked = MainForm.Configuration.ControlSubsystem.EnableAutoStick;
            this.cbUserInterface.Checked = MainForm.Configuration.ControlSubsystem.EnableUserInterface;
            this.cbCorrection.Checked = MainForm.Configuration.ControlSubsystem.EnableMovementCorrection;
            // Set only after all four boxes are loaded, since each Checked assignment above may
            // fire CheckedChanged. Writing back at the first one would overwrite the other three
            // flags with the unchecked defaults.
            this.initialized = true;
        }

        private void OnCheckedChange(object sender, EventArgs e)
        {
            this.UpdateConfiguration();
        }

        private void UpdateConfiguration()
        {
            if (this.initialized)
            {
                // All four flags are rewritten no matter which box raised the event.
                MainForm.Configuration.ControlSubsystem.EnableFull3DMovement = this.cb3DMovement.Checked;
                MainForm.Configuration.ControlSubsystem.EnableAutoStick = this.cbAutoStick.Checked;
                MainForm.Configuration.ControlSubsystem.EnableUserInterface = this.cbUserInterface.Checked;
                MainForm.Configuration.ControlSubsystem.EnableMovementCorrection = this.cbCorrection.Checked;
                MainForm.MarkDirty();
            }
        }
    }
}
