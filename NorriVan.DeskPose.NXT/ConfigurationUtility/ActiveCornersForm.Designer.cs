using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	partial class ActiveCornersForm
	{
		private Label label1;

		private Label label2;

		private Label label3;

		private ComboBox topLeftAction;

		private ComboBox topLeftRelease;

		private Label label4;

		private ComboBox topRightAction;

		private ComboBox topRightRelease;

		private Label label5;

		private ComboBox bottomLeftAction;

		private ComboBox bottomLeftRelease;

		private Label label6;

		private ComboBox bottomRightAction;

		private ComboBox bottomRightRelease;

		private Label label7;

		private NumericUpDown sensibilityBox;

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			topLeftAction = new ComboBox();
			topLeftRelease = new ComboBox();
			label4 = new Label();
			topRightAction = new ComboBox();
			topRightRelease = new ComboBox();
			label5 = new Label();
			bottomLeftAction = new ComboBox();
			bottomLeftRelease = new ComboBox();
			label6 = new Label();
			bottomRightAction = new ComboBox();
			bottomRightRelease = new ComboBox();
			label7 = new Label();
			sensibilityBox = new NumericUpDown();
			contentPanel.SuspendLayout();
			((ISupportInitialize)sensibilityBox).BeginInit();
			SuspendLayout();
			// 
			// contentPanel
			// 
			contentPanel.Controls.Add(label1);
			contentPanel.Controls.Add(label2);
			contentPanel.Controls.Add(label3);
			contentPanel.Controls.Add(topLeftAction);
			contentPanel.Controls.Add(topLeftRelease);
			contentPanel.Controls.Add(label4);
			contentPanel.Controls.Add(topRightAction);
			contentPanel.Controls.Add(topRightRelease);
			contentPanel.Controls.Add(label5);
			contentPanel.Controls.Add(bottomLeftAction);
			contentPanel.Controls.Add(bottomLeftRelease);
			contentPanel.Controls.Add(label6);
			contentPanel.Controls.Add(bottomRightAction);
			contentPanel.Controls.Add(bottomRightRelease);
			contentPanel.Controls.Add(label7);
			contentPanel.Controls.Add(sensibilityBox);
			// 
			// captionLabel
			// 
			captionLabel.Text = "Active corners";
			// 
			// subcaptionLabel
			// 
			subcaptionLabel.Text = "Moving the mouse into a corner of the screen runs its action, and leaving it runs the release action. The sensibility sets how close to the corner the mouse must be.";
			// 
			// label1
			// 
			label1.Location = new Point(130, 90);
			label1.Name = "label1";
			label1.Size = new Size(220, 13);
			label1.TabIndex = 2;
			label1.Text = "Action";
			// 
			// label2
			// 
			label2.Location = new Point(360, 90);
			label2.Name = "label2";
			label2.Size = new Size(206, 13);
			label2.TabIndex = 3;
			label2.Text = "On release";
			// 
			// label3
			// 
			label3.Location = new Point(10, 114);
			label3.Name = "label3";
			label3.Size = new Size(118, 13);
			label3.TabIndex = 4;
			label3.Text = "Top left";
			// 
			// topLeftAction
			// 
			topLeftAction.DropDownStyle = ComboBoxStyle.DropDownList;
			topLeftAction.Location = new Point(130, 110);
			topLeftAction.Name = "topLeftAction";
			topLeftAction.Size = new Size(220, 21);
			topLeftAction.TabIndex = 5;
			topLeftAction.SelectedIndexChanged += OnCornerChange;
			// 
			// topLeftRelease
			// 
			topLeftRelease.DropDownStyle = ComboBoxStyle.DropDownList;
			topLeftRelease.Location = new Point(360, 110);
			topLeftRelease.Name = "topLeftRelease";
			topLeftRelease.Size = new Size(206, 21);
			topLeftRelease.TabIndex = 6;
			topLeftRelease.SelectedIndexChanged += OnCornerChange;
			// 
			// label4
			// 
			label4.Location = new Point(10, 144);
			label4.Name = "label4";
			label4.Size = new Size(118, 13);
			label4.TabIndex = 7;
			label4.Text = "Top right";
			// 
			// topRightAction
			// 
			topRightAction.DropDownStyle = ComboBoxStyle.DropDownList;
			topRightAction.Location = new Point(130, 140);
			topRightAction.Name = "topRightAction";
			topRightAction.Size = new Size(220, 21);
			topRightAction.TabIndex = 8;
			topRightAction.SelectedIndexChanged += OnCornerChange;
			// 
			// topRightRelease
			// 
			topRightRelease.DropDownStyle = ComboBoxStyle.DropDownList;
			topRightRelease.Location = new Point(360, 140);
			topRightRelease.Name = "topRightRelease";
			topRightRelease.Size = new Size(206, 21);
			topRightRelease.TabIndex = 9;
			topRightRelease.SelectedIndexChanged += OnCornerChange;
			// 
			// label5
			// 
			label5.Location = new Point(10, 174);
			label5.Name = "label5";
			label5.Size = new Size(118, 13);
			label5.TabIndex = 10;
			label5.Text = "Bottom left";
			// 
			// bottomLeftAction
			// 
			bottomLeftAction.DropDownStyle = ComboBoxStyle.DropDownList;
			bottomLeftAction.Location = new Point(130, 170);
			bottomLeftAction.Name = "bottomLeftAction";
			bottomLeftAction.Size = new Size(220, 21);
			bottomLeftAction.TabIndex = 11;
			bottomLeftAction.SelectedIndexChanged += OnCornerChange;
			// 
			// bottomLeftRelease
			// 
			bottomLeftRelease.DropDownStyle = ComboBoxStyle.DropDownList;
			bottomLeftRelease.Location = new Point(360, 170);
			bottomLeftRelease.Name = "bottomLeftRelease";
			bottomLeftRelease.Size = new Size(206, 21);
			bottomLeftRelease.TabIndex = 12;
			bottomLeftRelease.SelectedIndexChanged += OnCornerChange;
			// 
			// label6
			// 
			label6.Location = new Point(10, 204);
			label6.Name = "label6";
			label6.Size = new Size(118, 13);
			label6.TabIndex = 13;
			label6.Text = "Bottom right";
			// 
			// bottomRightAction
			// 
			bottomRightAction.DropDownStyle = ComboBoxStyle.DropDownList;
			bottomRightAction.Location = new Point(130, 200);
			bottomRightAction.Name = "bottomRightAction";
			bottomRightAction.Size = new Size(220, 21);
			bottomRightAction.TabIndex = 14;
			bottomRightAction.SelectedIndexChanged += OnCornerChange;
			// 
			// bottomRightRelease
			// 
			bottomRightRelease.DropDownStyle = ComboBoxStyle.DropDownList;
			bottomRightRelease.Location = new Point(360, 200);
			bottomRightRelease.Name = "bottomRightRelease";
			bottomRightRelease.Size = new Size(206, 21);
			bottomRightRelease.TabIndex = 15;
			bottomRightRelease.SelectedIndexChanged += OnCornerChange;
			// 
			// label7
			// 
			label7.Location = new Point(10, 244);
			label7.Name = "label7";
			label7.Size = new Size(200, 13);
			label7.TabIndex = 16;
			label7.Text = "Corner sensibility:";
			// 
			// sensibilityBox
			// 
			sensibilityBox.Location = new Point(220, 242);
			sensibilityBox.Name = "sensibilityBox";
			sensibilityBox.Size = new Size(80, 20);
			sensibilityBox.TabIndex = 17;
			sensibilityBox.ValueChanged += sensibilityBox_ValueChanged;
			// 
			// ActiveCornersForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			ClientSize = new Size(576, 417);
			Name = "ActiveCornersForm";
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			((ISupportInitialize)sensibilityBox).EndInit();
			ResumeLayout(false);
		}
	}
}
