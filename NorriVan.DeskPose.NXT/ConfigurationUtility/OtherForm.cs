/*
 * Settings page that loads the language, start-with-Windows, tray-icon and activation-timeout
 * values from MainForm.Configuration into its controls and writes each later change back. The
 * initialized flag stays false while the constructor fills the controls. Change events raised by
 * that filling therefore don't write back, mark the configuration dirty or trigger a restart.
 */
using System;

using NorriVan.Core.I18n;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	public partial class OtherForm : BaseForm
	{
		private bool initialized;

		public OtherForm()
		{
			InitializeComponent();
			SelectKey(languageBox, LanguageCenter.Languages, MainForm.Configuration.Language);
			cbStartWithWindows.Checked = MainForm.Configuration.StartWithWindows;
			cbShowTrayIcon.Checked = MainForm.Configuration.ShowTrayIcon;
			// Clamps the stored timeout into the box's Minimum..Maximum range, because a
			// NumericUpDown throws when Value is set outside it.
			timeoutBox.Value = Math.Max(timeoutBox.Minimum, Math.Min(timeoutBox.Maximum, MainForm.Configuration.InputSubsystem.ActivationTimeout));
			initialized = true;
		}

		/// <summary>
		/// Another language saves the settings and restarts the utility, which then shows it.
		/// </summary>
		private void languageBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var language = SelectedKey(languageBox, LanguageCenter.Languages);
			// Comparing with the stored language keeps a reselection of the current entry from
			// restarting the utility.
			if (initialized && language != MainForm.Configuration.Language)
			{
				MainForm.Configuration.Language = language;
				MainForm.Restart();
			}
		}

		private void OnCheckedChange(object sender, EventArgs e)
		{
			if (initialized)
			{
				MainForm.Configuration.StartWithWindows = cbStartWithWindows.Checked;
				MainForm.Configuration.ShowTrayIcon = cbShowTrayIcon.Checked;
				MainForm.MarkDirty();
			}
		}

		private void timeoutBox_ValueChanged(object sender, EventArgs e)
		{
			if (initialized)
			{
				var input = MainForm.Configuration.InputSubsystem;
				// The whole InputSubsystem value is read, changed and assigned back through the
				// setter.
				input.ActivationTimeout = (int)timeoutBox.Value;
				MainForm.Configuration.InputSubsystem = input;
				MainForm.MarkDirty();
			}
		}
	}
}
