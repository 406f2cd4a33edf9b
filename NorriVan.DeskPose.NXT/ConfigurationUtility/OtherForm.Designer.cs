using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	partial class OtherForm
	{
		private Label label1;

		private ComboBox languageBox;

		private CheckBox cbStartWithWindows;

		private CheckBox cbShowTrayIcon;

		private Label label2;

		private NumericUpDown timeoutBox;

		private void InitializeComponent()
		{
			label1 = new Label();
			languageBox = new ComboBox();
			cbStartWithWindows = new CheckBox();
			cbShowTrayIcon = new CheckBox();
			label2 = new Label();
			timeoutBox = new NumericUpDown();
			contentPanel.SuspendLayout();
			((ISupportInitialize)timeoutBox).BeginInit();
			SuspendLayout();
			// 
			// contentPanel
			// 
			contentPanel.Controls.Add(label1);
			contentPanel.Controls.Add(languageBox);
			contentPanel.Controls.Add(cbStartWithWindows);
			contentPanel.Controls.Add(cbShowTrayIcon);
			contentPanel.Controls.Add(label2);
			contentPanel.Controls.Add(timeoutBox);
			// 
			// captionLabel
			// 
			captionLabel.Text = "Additional options";
			// 
			// subcaptionLabel
			// 
			subcaptionLabel.Text = "The language of the program, how it starts and how long a shortcut or a corner waits before its action runs.";
			// 
			// label1
			// 
			label1.Location = new Point(10, 94);
			label1.Name = "label1";
			label1.Size = new Size(200, 13);
			label1.TabIndex = 2;
			label1.Text = "Language:";
			// 
			// languageBox
			// 
			languageBox.DropDownStyle = ComboBoxStyle.DropDownList;
			languageBox.Location = new Point(220, 90);
			languageBox.Name = "languageBox";
			languageBox.Size = new Size(200, 21);
			languageBox.TabIndex = 3;
			languageBox.SelectedIndexChanged += languageBox_SelectedIndexChanged;
			// 
			// cbStartWithWindows
			// 
			cbStartWithWindows.Location = new Point(10, 125);
			cbStartWithWindows.Name = "cbStartWithWindows";
			cbStartWithWindows.Size = new Size(556, 24);
			cbStartWithWindows.TabIndex = 4;
			cbStartWithWindows.Text = "Start DeskPose NXT with Windows.";
			cbStartWithWindows.UseVisualStyleBackColor = true;
			cbStartWithWindows.CheckedChanged += OnCheckedChange;
			// 
			// cbShowTrayIcon
			// 
			cbShowTrayIcon.Location = new Point(10, 151);
			cbShowTrayIcon.Name = "cbShowTrayIcon";
			cbShowTrayIcon.Size = new Size(556, 24);
			cbShowTrayIcon.TabIndex = 5;
			cbShowTrayIcon.Text = "Show an icon in the notification area.";
			cbShowTrayIcon.UseVisualStyleBackColor = true;
			cbShowTrayIcon.CheckedChanged += OnCheckedChange;
			// 
			// label2
			// 
			label2.Location = new Point(10, 190);
			label2.Name = "label2";
			label2.Size = new Size(200, 13);
			label2.TabIndex = 6;
			label2.Text = "Activation timeout (ms):";
			// 
			// timeoutBox
			// 
			timeoutBox.Increment = new decimal(50);
			timeoutBox.Location = new Point(220, 188);
			timeoutBox.Maximum = new decimal(10000);
			timeoutBox.Name = "timeoutBox";
			timeoutBox.Size = new Size(80, 20);
			timeoutBox.TabIndex = 7;
			timeoutBox.ValueChanged += timeoutBox_ValueChanged;
			// 
			// OtherForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			ClientSize = new Size(576, 417);
			Name = "OtherForm";
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			((ISupportInitialize)timeoutBox).EndInit();
			ResumeLayout(false);
		}
	}
}
