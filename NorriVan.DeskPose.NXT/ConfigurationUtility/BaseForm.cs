using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using NorriVan.Core.I18n;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	/// <summary>
	/// A settings page. MainForm shows only its contentPanel.
	/// </summary>
	public partial class BaseForm : Form
	{
		public BaseForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lists the values of choices in box, translated, and selects key's. A key that choices
		/// does not hold selects the "" key ("None").
		/// </summary>
		protected static void SelectKey(ComboBox box, IDictionary<string, string> choices, string key)
		{
			if (box.Items.Count == 0)
				box.Items.AddRange(choices.Values.Select(LanguageCenter.Translate).ToArray());
			var keys = choices.Keys.ToList();
			box.SelectedIndex = keys.IndexOf(keys.Contains(key) ? key : "");
		}

		protected static string SelectedKey(ComboBox box, IDictionary<string, string> choices)
		{
			return choices.Keys.ElementAt(box.SelectedIndex);
		}
	}
}
