using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	partial class KeyboardForm
	{
		private ListView hotkeyList;

		private ColumnHeader shortcutColumn;

		private ColumnHeader actionColumn;

		private Label label1;

		private TextBox shortcutBox;

		private Button addButton;

		private Button removeButton;

		private Label label2;

		private ComboBox actionBox;

		private Label label3;

		private ComboBox releaseBox;

		private CheckBox cbPassThrough;

		private CheckBox cbKeepActive;

		private void InitializeComponent()
		{
			hotkeyList = new ListView();
			shortcutColumn = new ColumnHeader();
			actionColumn = new ColumnHeader();
			label1 = new Label();
			shortcutBox = new TextBox();
			addButton = new Button();
			removeButton = new Button();
			label2 = new Label();
			actionBox = new ComboBox();
			label3 = new Label();
			releaseBox = new ComboBox();
			cbPassThrough = new CheckBox();
			cbKeepActive = new CheckBox();
			contentPanel.SuspendLayout();
			SuspendLayout();
			// 
			// contentPanel
			// 
			contentPanel.Controls.Add(hotkeyList);
			contentPanel.Controls.Add(label1);
			contentPanel.Controls.Add(shortcutBox);
			contentPanel.Controls.Add(addButton);
			contentPanel.Controls.Add(removeButton);
			contentPanel.Controls.Add(label2);
			contentPanel.Controls.Add(actionBox);
			contentPanel.Controls.Add(label3);
			contentPanel.Controls.Add(releaseBox);
			contentPanel.Controls.Add(cbPassThrough);
			contentPanel.Controls.Add(cbKeepActive);
			// 
			// captionLabel
			// 
			captionLabel.Text = "Keyboard shortcuts";
			// 
			// subcaptionLabel
			// 
			subcaptionLabel.Text = "Each shortcut runs an action when its keys are pressed and another one when they are released. Select a shortcut to change it.";
			// 
			// hotkeyList
			// 
			hotkeyList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			hotkeyList.Columns.AddRange(new ColumnHeader[] { shortcutColumn, actionColumn });
			hotkeyList.FullRowSelect = true;
			hotkeyList.HeaderStyle = ColumnHeaderStyle.None;
			hotkeyList.HideSelection = false;
			hotkeyList.Location = new Point(10, 88);
			hotkeyList.MultiSelect = false;
			hotkeyList.Name = "hotkeyList";
			hotkeyList.Size = new Size(556, 160);
			hotkeyList.TabIndex = 2;
			hotkeyList.View = View.Details;
			hotkeyList.SelectedIndexChanged += hotkeyList_SelectedIndexChanged;
			// 
			// shortcutColumn
			// 
			shortcutColumn.Width = 200;
			// 
			// actionColumn
			// 
			actionColumn.Width = 300;
			// 
			// label1
			// 
			label1.Location = new Point(10, 261);
			label1.Name = "label1";
			label1.Size = new Size(110, 13);
			label1.TabIndex = 3;
			label1.Text = "Shortcut:";
			// 
			// shortcutBox
			// 
			shortcutBox.Location = new Point(130, 258);
			shortcutBox.Name = "shortcutBox";
			shortcutBox.Size = new Size(200, 20);
			shortcutBox.TabIndex = 4;
			shortcutBox.KeyDown += shortcutBox_KeyDown;
			// 
			// addButton
			// 
			addButton.Location = new Point(410, 256);
			addButton.Name = "addButton";
			addButton.Size = new Size(75, 23);
			addButton.TabIndex = 5;
			addButton.Text = "Add";
			addButton.UseVisualStyleBackColor = true;
			addButton.Click += addButton_Click;
			// 
			// removeButton
			// 
			removeButton.Location = new Point(491, 256);
			removeButton.Name = "removeButton";
			removeButton.Size = new Size(75, 23);
			removeButton.TabIndex = 6;
			removeButton.Text = "Remove";
			removeButton.UseVisualStyleBackColor = true;
			removeButton.Click += removeButton_Click;
			// 
			// label2
			// 
			label2.Location = new Point(10, 288);
			label2.Name = "label2";
			label2.Size = new Size(110, 13);
			label2.TabIndex = 7;
			label2.Text = "Action:";
			// 
			// actionBox
			// 
			actionBox.DropDownStyle = ComboBoxStyle.DropDownList;
			actionBox.Location = new Point(130, 285);
			actionBox.Name = "actionBox";
			actionBox.Size = new Size(250, 21);
			actionBox.TabIndex = 8;
			actionBox.SelectedIndexChanged += actionBox_SelectedIndexChanged;
			// 
			// label3
			// 
			label3.Location = new Point(10, 315);
			label3.Name = "label3";
			label3.Size = new Size(110, 13);
			label3.TabIndex = 9;
			label3.Text = "On release:";
			// 
			// releaseBox
			// 
			releaseBox.DropDownStyle = ComboBoxStyle.DropDownList;
			releaseBox.Location = new Point(130, 312);
			releaseBox.Name = "releaseBox";
			releaseBox.Size = new Size(250, 21);
			releaseBox.TabIndex = 10;
			releaseBox.SelectedIndexChanged += releaseBox_SelectedIndexChanged;
			// 
			// cbPassThrough
			// 
			cbPassThrough.Location = new Point(10, 342);
			cbPassThrough.Name = "cbPassThrough";
			cbPassThrough.Size = new Size(556, 24);
			cbPassThrough.TabIndex = 11;
			cbPassThrough.Text = "Let other programs receive the shortcut too.";
			cbPassThrough.UseVisualStyleBackColor = true;
			cbPassThrough.CheckedChanged += OnCheckedChange;
			// 
			// cbKeepActive
			// 
			cbKeepActive.Location = new Point(10, 368);
			cbKeepActive.Name = "cbKeepActive";
			cbKeepActive.Size = new Size(556, 24);
			cbKeepActive.TabIndex = 12;
			cbKeepActive.Text = "Keep the action active while the modifier keys are held.";
			cbKeepActive.UseVisualStyleBackColor = true;
			cbKeepActive.CheckedChanged += OnCheckedChange;
			// 
			// KeyboardForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			ClientSize = new Size(576, 417);
			Name = "KeyboardForm";
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
