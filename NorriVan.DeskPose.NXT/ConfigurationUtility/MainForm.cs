/*
 * Main window of the configuration tool. A static constructor loads ConfigurationParameters and
 * sets the UI language before any window exists; the instance constructor builds the controls,
 * translates them and opens the first page. Clicking a menu label calls SelectOption, which picks
 * a page form, highlights the label, slides panelCursor beside it and hands the page to SelectForm
 * for display. acceptButton being enabled is the unsaved-changes flag: MarkDirty sets it, and
 * Accept or a confirmed close saves the settings, updates the Windows Run entry and signals the
 * host window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

using NorriVan.DeskPose.NXT.Configuration;
using NorriVan.Core;
using NorriVan.Core.Animation;
using NorriVan.Core.Extensions;
using NorriVan.Core.I18n;
using NorriVan.Core.Presentation;
using NorriVan.DirectWin32;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	public partial class MainForm : MetroForm
	{
		/// <summary>
		/// The page and menu label now shown; SelectOption replaces both on every selection.
		/// </summary>
		BaseForm currentForm;
		Label currentLabel;
		Task animation;

		/// <summary>
		/// Set by the constructor; the static Restart and MarkDirty reach acceptButton through it,
		/// so they need a constructed form.
		/// </summary>
		public static MainForm Instance
		{
			get;
			protected set;
		}

		public static ConfigurationParameters Configuration
		{
			get;
			protected set;
		}

        /// <summary>
        /// Keys are command strings and values are display text; the empty key means no action, and
        /// "applylayout 0" is shown as "Apply layout 1".
        /// </summary>
        public Dictionary<string, string> GlobalActions = new Dictionary<string, string>
        {
            {"" , "None"},
            {"launcheffect expose" , "Launch Expose"},
			{"applylayout 0" , "Apply layout 1"},
			{"applylayout 1" , "Apply layout 2"},
			{"applylayout 2" , "Apply layout 3"},
			{"applylayout 3" , "Apply layout 4"},
			{"applylayout 4" , "Apply layout 5"},
			{"applylayout 5" , "Apply layout 6"},
			{"applylayout 6" , "Apply layout 7"},
			{"applylayout 7" , "Apply layout 8"},
			{"applylayout 8" , "Apply layout 9"},
			{"applylayout 9" , "Apply layout 10"},
			{"applylayout 10" , "Apply layout 11"},
			{"applylayout 11" , "Apply layout 12"},
			{"applylayout 12" , "Apply layout 13"},
			{"applylayout 13" , "Apply layout 14"},
			{"applylayout 14" , "Apply layout 15"},
			{"applylayout 15" , "Apply layout 16"},
        };

		public Dictionary<string, string> CommitActions = new Dictionary<string, string>
        {
            {"" , "None"},
            {"commiteffect" , "Commit effect"},
            {"rollbackeffect" , "Rollback effect"},
        };


		protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(e);
        }

		/// <summary>
		/// Runs before the instance constructor, so the language is already set when Translate is
		/// called.
		/// </summary>
		static MainForm()
		{
			Configuration = new ConfigurationParameters(false);
			LanguageCenter.CurrentLanguage = MainForm.Configuration.Language;
        }

		public MainForm()
		{
			Instance = this;

			this.InitializeComponent();

			this.Translate();

			this.SelectOption(1);
		}

        public static void Restart()
        {
			Instance.acceptButton.Enabled = false;
			Configuration.Save();
            Application.Restart();
        }

		/// <summary>
		/// The old page's panel goes back to its own form before that form is disposed, so it is
		/// disposed with it rather than staying in this window. Passing null leaves the content
		/// area empty.
		/// </summary>
		void SelectForm(BaseForm form)
		{
			if (currentForm != null)
				currentForm.contentPanel.Parent = currentForm;

			if (form != null)
			{
				form.Translate();
				form.contentPanel.Parent = this.contentPanel;
			}

			if (currentForm != null)
				currentForm.Dispose();

			currentForm = form;
		}

		/// <summary>
		/// Only 1, 4, 5 and 10 have pages. Any other number yields null, which un-highlights the
		/// current label, leaves no label highlighted, and empties the content area.
		/// </summary>
		void SelectOption(int number)
		{
			BaseForm newForm;
			Label label;

			switch(number)
			{
				case 1:
					newForm = new GeneralForm();
					label = labelGeneral;
					break;
				case 4:
					newForm = new KeyboardForm();
					label = labelKeyboard;
					break;
				case 5:
					newForm = new ActiveCornersForm();
					label = labelCorners;
					break;
				case 10:
					newForm = new OtherForm();
					label = labelOther;
					break;
				default:
					newForm = null;
					label = null;
					break;
			}

			if (currentLabel != null) 
				currentLabel.ForeColor = Color.Black;

			if (label != null) 
			{
				label.ForeColor = Color.SteelBlue;
				// The animation runs on a worker task, and every step goes through Invoke because
				// controls may only be changed on the UI thread. For labelKeyboard (Top 110), the
				// cursor moves from its current Top to 111.
				Task.Factory.StartNew(() =>
				{
					Animatable<int> progressProperty = new Animatable<int>()
					{
						OnValueChanged = (value) =>
						{
							Invoke(new Action(() =>
							{
								panelCursor.Top = value;
							}));
						}
					};
					progressProperty.Animate(panelCursor.Top, label.Top + 1, AnimationType.EaseInOutExpo, 500);
				});
			}

			SelectForm(newForm);

			currentLabel = label;
		}

		[DllImport("user32.dll", SetLastError = true)]
		static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll", SetLastError = true)]
		static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, string windowTitle);

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern uint RegisterWindowMessage(string lpString);

		private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
        }

		private void labelGeneral_Click(object sender, EventArgs e)
		{
			SelectOption(1);
		}

		private void labelDesktops_Click(object sender, EventArgs e)
		{
			SelectOption(2);
		}

		private void labelNames_Click(object sender, EventArgs e)
		{
			SelectOption(3);
		}

		private void labelKeyboard_Click(object sender, EventArgs e)
		{
			SelectOption(4);
		}

		private void labelCorners_Click(object sender, EventArgs e)
		{
			SelectOption(5);
		}

		private void labelEffects_Click(object sender, EventArgs e)
		{
			SelectOption(6);
		}

		private void labelControl_Click(object sender, EventArgs e)
		{
			SelectOption(7);
		}

		private void labelAnimation_Click(object sender, EventArgs e)
		{
			SelectOption(8);
		}

		private void labelCustomization_Click(object sender, EventArgs e)
		{
			SelectOption(9);
		}

		private void labelOther_Click(object sender, EventArgs e)
		{
			SelectOption(10);
		}

		public static void MarkDirty()
		{
			Instance.acceptButton.Enabled = true;
		}

		/// <summary>
		/// Saves, updates autostart and signals the host, then clears the unsaved flag.
		/// </summary>
		private void acceptButton_Click(object sender, EventArgs e)
		{
			// Saves as the close prompt does, and clears the unsaved mark.
			Configuration.Save();
			HandleAutostart();
			RestartHost();
			acceptButton.Enabled = false;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The prompt appears only with unsaved changes and not at Windows shutdown. Answering
			// No closes without saving; the close is never cancelled.
			if (this.acceptButton.Enabled && e.CloseReason != CloseReason.WindowsShutDown)
			{
				if (MessageBox.Show(LanguageCenter.Translate("Do you want to save the changes?"),
				"", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Configuration.Save();
					HandleAutostart();
					RestartHost();
				}
			}
		}

		/// <summary>
		/// Looks up the message-only window by its title and registers the message name, then posts
		/// with wParam 1. Nothing is sent if either lookup fails, and any exception is swallowed.
		/// </summary>
		static void RestartHost()
		{
			try
			{
				var windowTitle = "NorriVan.DeskPose.MessageHandler";
				var messageType = "NorriVan.DeskPose.IPCMessage";

				var handle = FindWindowEx((IntPtr)SpecialWindowHandles.HWND_MESSAGE, IntPtr.Zero, null, windowTitle);
				var message = RegisterWindowMessage(messageType);

				if (handle != IntPtr.Zero && message != 0)
				{
					PostMessage(handle, message, new IntPtr(1), IntPtr.Zero);
				}
			}
			catch { }
		}

		/// <summary>
		/// Writes or removes DeskPoseNXT under the current user's Run key. The path is this
		/// executable's folder plus NorriVan.DeskPose.NXT.exe. The false argument makes a missing
		/// value no error.
		/// </summary>
		static void HandleAutostart()
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
			{
				if (Configuration.StartWithWindows)
					key.SetValue("DeskPoseNXT", Path.GetDirectoryName(Application.ExecutablePath) + "\\NorriVan.DeskPose.NXT.exe");
				else
					key.DeleteValue("DeskPoseNXT", false);
			}
		}
	}
}
