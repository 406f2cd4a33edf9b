/*
 * Drives the utility's pages through MainForm and checks both what they show and what they write
 * back into the shared MainForm.Configuration. Hotkeys are edited through a list plus shared
 * editors for the selected row, corners through one action and one release combo per corner, and
 * other options through check boxes and number boxes. Each edit must enable the accept button,
 * which Ui.AssertChanged checks and clears; merely opening a page must not.
 */
namespace NorriVan.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using NorriVan.Core.I18n;
    using NorriVan.DeskPose.NXT.Configuration;
    using NorriVan.DeskPose.NXT.ConfigurationUtility;

    using Xunit;

    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which keeps them from changing the
    /// shared configuration and settings file at the same time.
    /// </summary>
    [Collection("Settings")]
    public class PagesTests
    {
        /// <summary>
        /// Prefixes of the corner combo names; capitalising the first letter gives the stored
        /// Corner value, e.g. topLeft to TopLeft.
        /// </summary>
        private static readonly string[] Corners = { "topLeft", "topRight", "bottomLeft", "bottomRight" };

        /// <summary>
        /// The editors for the selected hotkey, in the order Shown reports them: shortcut, action,
        /// release, pass-through, keep active.
        /// </summary>
        private static readonly string[] Editors = { "shortcutBox", "actionBox", "releaseBox", "cbPassThrough", "cbKeepActive" };

        /// <summary>
        /// Read from the shared configuration on each use; tests that change its number fields also
        /// assign it back through the setter.
        /// </summary>
        private static InputSubsystemInformation Input => MainForm.Configuration.InputSubsystem;

        /// <summary>
        /// Joins with / each named control's Checked state as True or False for a check box, or its
        /// Text otherwise.
        /// </summary>
        private static string Shown(Control page, params string[] names) =>
            string.Join("/", names.Select(name => page.Find<Control>(name)).Select(c => (c as CheckBox)?.Checked.ToString() ?? c.Text));

        [Fact]
        public void PagesShowTheSettingsAndUnknownCommandsAsNone()
        {
            using (var main = Ui.Start())
            {
                var input = Input;
                input.Hotkeys.Clear();
                // Commands number layouts from zero and the page from one, so applylayout 3 shows
                // as Apply layout 4.
                input.Hotkeys.Add(new HotkeyInformation { Key = "F1", Modifiers = "Control|Alt", ActivationCommand = "applylayout 3", DeactivationCommand = "rollbackeffect", KeepActiveWithModifiers = true });
                // An unrecognised command such as bogus shows as None.
                input.Hotkeys.Add(new HotkeyInformation { Key = "F2", Modifiers = "None", ActivationCommand = "bogus", DeactivationCommand = "None", AllowPassThrough = true });
                input.ActiveCorners.Clear();
                input.ActiveCorners.Add(new ActiveCornerInformation { Corner = "BottomRight", ActivationCommand = "launcheffect expose", DeactivationCommand = "commiteffect" });
                // A corner whose commands are None shows exactly like the corners that have no
                // entry.
                input.ActiveCorners.Add(new ActiveCornerInformation { Corner = "TopLeft", ActivationCommand = "None", DeactivationCommand = "None" });
                input.CornerSensibility = 17;
                input.ActivationTimeout = 300;
                MainForm.Configuration.InputSubsystem = input;
                MainForm.Configuration.StartWithWindows = true;
                MainForm.Configuration.ShowTrayIcon = false;

                var page = main.Open("labelKeyboard");
                var list = page.Find<ListView>("hotkeyList");
                Assert.Equal(new[] { "Control + Alt + F1/Apply layout 4", "F2/None" }, list.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + i.SubItems[1].Text));
                // The first row is selected on opening, so the editors already show F1's fields.
                Assert.Equal("Control + Alt + F1/Apply layout 4/Rollback effect/False/True", Shown(page, Editors));
                list.Items[1].Selected = true;
                // Selecting the second row reloads every editor from that hotkey.
                Assert.Equal("F2/None/None/True/False", Shown(page, Editors));

                page = main.Open("labelCorners");
                Assert.Equal("None/None/None/None/None/None/Launch Expose/Commit effect/17",
                    Shown(page, Corners.SelectMany(c => new[] { c + "Action", c + "Release" }).Concat(new[] { "sensibilityBox" }).ToArray()));
                Assert.Equal("True/False/300", Shown(main.Open("labelOther"), "cbStartWithWindows", "cbShowTrayIcon", "timeoutBox"));
                // Opening and reading the pages leaves nothing marked unsaved.
                Assert.False(main.Controls["acceptButton"].Enabled);
            }
        }

        [Fact]
        public void KeyboardPageAddsEditsAndRemovesHotkeys()
        {
            using (var main = Ui.Start())
            {
                var page = main.Open("labelKeyboard");
                var hotkeys = Input.Hotkeys;
                var list = page.Find<ListView>("hotkeyList");
                var count = hotkeys.Count;
                page.Find<Button>("addButton").Raise("OnClick", EventArgs.Empty);
                var added = hotkeys.Last();
                Assert.Equal(count + 1, list.Items.Count);
                // Add appends a new hotkey to the settings, adds its row and selects it, with the
                // stored object as the row's Tag.
                Assert.Same(added, list.SelectedItems[0].Tag);
                main.AssertChanged();

                var shortcut = page.Find<TextBox>("shortcutBox");
                // The pressed key and its modifier flags are stored apart, D5 and Control|Alt, and
                // the row text is rebuilt from them.
                shortcut.Raise("OnKeyDown", new KeyEventArgs(Keys.D5 | Keys.Control | Keys.Alt));
                Assert.Equal("D5 Control|Alt Control + Alt + D5", $"{added.Key} {added.Modifiers} {list.SelectedItems[0].Text}");
                main.AssertChanged();
                shortcut.Raise("OnKeyDown", new KeyEventArgs(Keys.F2));
                Assert.Equal("F2 None", $"{added.Key} {added.Modifiers}");

                // Both combos list None first; action index 1 is launcheffect expose and release
                // index 2 is rollbackeffect.
                page.Find<ComboBox>("actionBox").SelectedIndex = 1;
                Assert.Equal("launcheffect expose Launch Expose", $"{added.ActivationCommand} {list.SelectedItems[0].SubItems[1].Text}");
                main.AssertChanged();
                page.Find<ComboBox>("releaseBox").SelectedIndex = 2;
                Assert.Equal("rollbackeffect", added.DeactivationCommand);
                main.AssertChanged();
                page.Find<CheckBox>("cbPassThrough").Checked = true;
                page.Find<CheckBox>("cbKeepActive").Checked = true;
                Assert.True(added.AllowPassThrough && added.KeepActiveWithModifiers);
                main.AssertChanged();

                var remove = page.Find<Button>("removeButton");
                remove.Raise("OnClick", EventArgs.Empty);
                // Remove takes the selected hotkey out of the settings as well as out of the list.
                Assert.DoesNotContain(added, hotkeys);
                Assert.Equal(count, list.Items.Count);
                main.AssertChanged();
            }
        }

        [Fact]
        public void KeyboardRemoveSelectsTheRowInItsPlaceThenTheLastThenNone()
        {
            var hotkeys = Input.Hotkeys;
            hotkeys.Clear();
            // Three hotkeys Control + D1 to D3, all applying layout 0, which shows as Apply layout
            // 1.
            hotkeys.AddRange(new[] { "D1", "D2", "D3" }.Select(key => new HotkeyInformation { Key = key, Modifiers = "Control", ActivationCommand = "applylayout 0" }));
            var third = hotkeys[2];
            using (var main = Ui.Start())
            {
                var page = main.Open("labelKeyboard");
                var list = page.Find<ListView>("hotkeyList");
                var remove = page.Find<Button>("removeButton");
                list.Items[1].Selected = true;
                remove.Raise("OnClick", EventArgs.Empty);
                // Removing the middle row selects the row that moved into its place, here D3.
                Assert.Same(third, list.SelectedItems[0].Tag);
                Assert.Equal("Control + D3/Apply layout 1/None/False/False", Shown(page, Editors));
                page.Find<TextBox>("shortcutBox").Raise("OnKeyDown", new KeyEventArgs(Keys.F9));
                // The edit goes to the object in the selected row and to its row text, which shows
                // no modifiers for a bare key.
                Assert.Equal("F9 F9", $"{third.Key} {list.Items[1].Text}");

                remove.Raise("OnClick", EventArgs.Empty);
                // Removing the last row selects the row that is now last.
                Assert.Equal("Control + D1", Shown(page, Editors[0]));
                remove.Raise("OnClick", EventArgs.Empty);
                Assert.Empty(hotkeys);
                // With no rows left every text editor is empty and both check boxes are cleared.
                Assert.Equal("///False/False", Shown(page, Editors));
                main.AssertChanged();
            }
        }

        [Fact]
        public void CornersPageAddsUpdatesAndRemovesEntries()
        {
            using (var main = Ui.Start())
            {
                // The page reads the settings when it opens, so clearing them here still gives a
                // page with no corner entries.
                Input.ActiveCorners.Clear();
                var page = main.Open("labelCorners");
                foreach (var name in Corners)
                {
                    page.Find<ComboBox>(name + "Action").SelectedIndex = 2;
                    page.Find<ComboBox>(name + "Release").SelectedIndex = 1;
                    // Setting both combos gives exactly one entry for the corner, so the release
                    // choice updates the entry the action choice created.
                    var corner = Assert.Single(Input.ActiveCorners, c => c.Corner == char.ToUpper(name[0]) + name.Substring(1));
                    // Action index 2 is applylayout 0 and release index 1 is commiteffect.
                    Assert.Equal("applylayout 0 commiteffect", $"{corner.ActivationCommand} {corner.DeactivationCommand}");
                    main.AssertChanged();
                }

                // Setting a corner's action back to None removes its entry and keeps the others in
                // order.
                page.Find<ComboBox>("topRightAction").SelectedIndex = 0;
                Assert.Equal(new[] { "TopLeft", "BottomLeft", "BottomRight" }, Input.ActiveCorners.Select(c => c.Corner));
                main.AssertChanged();
                page.Find<NumericUpDown>("sensibilityBox").Value = 42;
                Assert.Equal(42, Input.CornerSensibility);
                main.AssertChanged();
            }
        }

        [Fact]
        public void OtherPageStoresOptions()
        {
            using (var main = Ui.Start())
            {
                var configuration = MainForm.Configuration;
                var input = Input;
                input.ActivationTimeout = 20000;
                configuration.InputSubsystem = input;
                var page = main.Open("labelOther");
                // The box holds at most 10000, so the stored 20000 shows clamped.
                Assert.Equal(10000, page.Find<NumericUpDown>("timeoutBox").Value);
                page.Find<CheckBox>("cbStartWithWindows").Checked = !configuration.StartWithWindows;
                // Each check box writes its option straight into the configuration.
                Assert.Equal(Shown(page, "cbStartWithWindows", "cbShowTrayIcon"), $"{configuration.StartWithWindows}/{configuration.ShowTrayIcon}");
                main.AssertChanged();
                page.Find<CheckBox>("cbShowTrayIcon").Checked = !configuration.ShowTrayIcon;
                Assert.Equal(Shown(page, "cbStartWithWindows", "cbShowTrayIcon"), $"{configuration.StartWithWindows}/{configuration.ShowTrayIcon}");
                main.AssertChanged();
                page.Find<NumericUpDown>("timeoutBox").Value = 250;
                Assert.Equal(250, Input.ActivationTimeout);
                main.AssertChanged();
            }
        }

        [Fact]
        public void SpanishPagesListTheActionsInSpanish()
        {
            try
            {
                // After the settings are loaded, which loads the language file beside the program.
                Input.Hotkeys.Clear();
                Input.Hotkeys.Add(new HotkeyInformation { Key = "F1", ActivationCommand = "applylayout 15" });
                // The language file beside the program's assembly holds the Spanish texts.
                LanguageCenter.FileName = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "DeskPose.lang");
                using (var main = Ui.Start("es"))
                {
                    var page = main.Open("labelKeyboard");
                    Assert.Equal("Ninguna", page.Find<ComboBox>("actionBox").Items[0]);
                    Assert.Equal("Aplicar distribución 16", page.Find<ListView>("hotkeyList").Items[0].SubItems[1].Text);
                    Assert.Equal("Deshacer efecto", main.Open("labelCorners").Find<ComboBox>("topLeftRelease").Items[2]);
                }
            }
            finally
            {
                // Restored so later tests in the collection see English texts.
                LanguageCenter.CurrentLanguage = "en";
            }
        }
    }
}
