/*
 * Edits the configured hotkeys. Each row's Tag holds its HotkeyInformation, and the editors below
 * the list work on the selected one. ShowHotkey copies that hotkey into the editors with
 * initialized cleared, so the events this raises are ignored. After that, every editor event goes
 * through Change, which alters the selected hotkey, redraws its row and calls MarkDirty. Add and
 * Remove keep the configuration's Hotkeys list and the rows in step.
 */
using System;
using System.Windows.Forms;

using NorriVan.Core.I18n;
using NorriVan.DeskPose.NXT.Configuration;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	public partial class KeyboardForm : BaseForm
	{
		private bool initialized;

		public KeyboardForm()
		{
			InitializeComponent();
			foreach (var hotkey in MainForm.Configuration.InputSubsystem.Hotkeys)
				AddRow(hotkey);
			if (hotkeyList.Items.Count > 0)
				hotkeyList.Items[0].Selected = true;
			ShowHotkey();
			initialized = true;
		}

		HotkeyInformation SelectedHotkey
		{
			// MultiSelect is off, so the first selected item is the only one; null when nothing is
			// selected.
			get { return hotkeyList.SelectedItems.Count > 0 ? (HotkeyInformation)hotkeyList.SelectedItems[0].Tag : null; }
		}

		ListViewItem AddRow(HotkeyInformation hotkey)
		{
			// The two empty texts create SubItems[1], which ShowRow fills with the action name.
			var item = hotkeyList.Items.Add(new ListViewItem(new[] { "", "" }) { Tag = hotkey });
			ShowRow(item);
			return item;
		}

		static void ShowRow(ListViewItem item)
		{
			var hotkey = (HotkeyInformation)item.Tag;
			string action;
			item.Text = hotkey.ToString();
			// A null command is looked up as the "" key; a command GlobalActions lacks shows
			// "None", translated.
			item.SubItems[1].Text = LanguageCenter.Translate(MainForm.Instance.GlobalActions.TryGetValue(hotkey.ActivationCommand ?? "", out action) ? action : "None");
		}

		/// <summary>
		/// Loads the selected hotkey into the editors without counting it as a change; with none
		/// selected, the editors are cleared.
		/// </summary>
		void ShowHotkey()
		{
			var hotkey = SelectedHotkey;
			initialized = false;
			shortcutBox.Text = hotkey?.ToString();
			// Index -1 empties the lists' selection; SelectKey fills a list only while it has no
			// items.
			if (hotkey == null)
				actionBox.SelectedIndex = releaseBox.SelectedIndex = -1;
			else
			{
				SelectKey(actionBox, MainForm.Instance.GlobalActions, hotkey.ActivationCommand);
				SelectKey(releaseBox, MainForm.Instance.CommitActions, hotkey.DeactivationCommand);
			}
			cbPassThrough.Checked = hotkey?.AllowPassThrough == true;
			cbKeepActive.Checked = hotkey?.KeepActiveWithModifiers == true;
			initialized = true;
		}

		/// <summary>
		/// Applies change to the selected hotkey and refreshes its row.
		/// </summary>
		void Change(Action<HotkeyInformation> change)
		{
			var hotkey = SelectedHotkey;
			if (initialized && hotkey != null)
			{
				change(hotkey);
				ShowRow(hotkeyList.SelectedItems[0]);
				MainForm.MarkDirty();
			}
		}

		private void hotkeyList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowHotkey();
		}

		private void shortcutBox_KeyDown(object sender, KeyEventArgs e)
		{
			// The pressed key becomes the shortcut instead of being typed; the box text is
			// rewritten from the hotkey.
			e.SuppressKeyPress = true;
			Change(hotkey =>
			{
				hotkey.Key = e.KeyCode.ToString();
				// Modifiers prints as "Shift, Control" and is stored as "Shift|Control".
				hotkey.Modifiers = e.Modifiers.ToString().Replace(", ", "|");
				shortcutBox.Text = hotkey.ToString();
			});
		}

		private void actionBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Change(hotkey => hotkey.ActivationCommand = SelectedKey(actionBox, MainForm.Instance.GlobalActions));
		}

		private void releaseBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Change(hotkey => hotkey.DeactivationCommand = SelectedKey(releaseBox, MainForm.Instance.CommitActions));
		}

		private void OnCheckedChange(object sender, EventArgs e)
		{
			Change(hotkey =>
			{
				hotkey.AllowPassThrough = cbPassThrough.Checked;
				// Both check boxes share this handler, so both flags are written on any change.
				hotkey.KeepActiveWithModifiers = cbKeepActive.Checked;
			});
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			// The new hotkey has no key yet; selecting its row raises SelectedIndexChanged, which
			// loads it into the editors.
			var hotkey = new HotkeyInformation();
			MainForm.Configuration.InputSubsystem.Hotkeys.Add(hotkey);
			var item = AddRow(hotkey);
			item.Selected = true;
			item.EnsureVisible();
			MainForm.MarkDirty();
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			if (SelectedHotkey != null)
			{
				// The index is read before the removal, to pick the row that follows.
				int index = hotkeyList.SelectedIndices[0];
				MainForm.Configuration.InputSubsystem.Hotkeys.Remove(SelectedHotkey);
				hotkeyList.Items.RemoveAt(index);
				// The row that takes the removed one's place, or the last row, is edited next.
				if (hotkeyList.Items.Count > 0)
					hotkeyList.Items[Math.Min(index, hotkeyList.Items.Count - 1)].Selected = true;
				else
					ShowHotkey();
				MainForm.MarkDirty();
			}
		}
	}
}
