using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
  	partial class MainForm
	{
		private IContainer components;

		private Panel panel1;

		private Label label2;

		private PictureBox pictureBox3;

		private Panel panel2;

		private Label label13;

		private Label labelDesktops;

		private Label labelKeyboard;

		private Label labelCorners;

		private Label labelEffects;

		private Label labelGeneral;

		private Panel panelCursor;

		private Panel panel4;

		private Label labelNames;

		private Button acceptButton;

		private Panel contentPanel;

		private Button cancelButton;

		private ImageList imageList2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label1;

		private Label labelControl;

		private Label label10;

		private Label labelAnimation;

		private Label label9;

		private Label labelOther;

		private Label label12;

		private Label labelCustomization;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			panel1 = new Panel();
			label2 = new Label();
			pictureBox3 = new PictureBox();
			panel2 = new Panel();
			label13 = new Label();
			labelDesktops = new Label();
			labelKeyboard = new Label();
			labelCorners = new Label();
			labelEffects = new Label();
			labelGeneral = new Label();
			panelCursor = new Panel();
			panel4 = new Panel();
			labelNames = new Label();
			acceptButton = new Button();
			contentPanel = new Panel();
			cancelButton = new Button();
			imageList2 = new ImageList(components);
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			label7 = new Label();
			label8 = new Label();
			label1 = new Label();
			labelControl = new Label();
			label10 = new Label();
			labelAnimation = new Label();
			label9 = new Label();
			labelOther = new Label();
			label12 = new Label();
			labelCustomization = new Label();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
			SuspendLayout();
			// 
			// labelMinimize
			// 
			labelMinimize.Location = new System.Drawing.Point(798, 9);
			// 
			// labelMaximize
			// 
			labelMaximize.Location = new System.Drawing.Point(820, 9);
			// 
			// labelClose
			// 
			labelClose.Location = new System.Drawing.Point(842, 9);
			// 
			// panel1
			// 
			panel1.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel1.BackgroundImage");
			panel1.BackgroundImageLayout = ImageLayout.Stretch;
			panel1.Controls.Add(label2);
			panel1.Controls.Add(pictureBox3);
			panel1.Controls.Add(panel2);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(865, 67);
			panel1.TabIndex = 16;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.BackColor = Color.Transparent;
			label2.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			label2.Location = new System.Drawing.Point(16, 37);
			label2.Name = "label2";
			label2.Size = new Size(171, 25);
			label2.TabIndex = 52;
			label2.Text = "Configuration Utility";
			// 
			// pictureBox3
			// 
			pictureBox3.BackColor = Color.Transparent;
			pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
			pictureBox3.Location = new System.Drawing.Point(21, 3);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new Size(216, 34);
			pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBox3.TabIndex = 51;
			pictureBox3.TabStop = false;
			// 
			// panel2
			// 
			panel2.BackColor = Color.DarkOrange;
			panel2.Dock = DockStyle.Left;
			panel2.Location = new System.Drawing.Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(10, 67);
			panel2.TabIndex = 50;
			// 
			// label13
			// 
			label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			label13.AutoSize = true;
			label13.BackColor = Color.Transparent;
			label13.Font = new System.Drawing.Font("Marlett", 11.25F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			label13.Location = new System.Drawing.Point(839, 508);
			label13.Name = "label13";
			label13.Size = new Size(21, 20);
			label13.TabIndex = 31;
			label13.Text = "p";
			label13.UseCompatibleTextRendering = true;
			// 
			// labelDesktops
			// 
			labelDesktops.AutoSize = true;
			labelDesktops.BackColor = Color.Transparent;
			labelDesktops.Cursor = System.Windows.Forms.Cursors.Hand;
			labelDesktops.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelDesktops.Location = new System.Drawing.Point(40, 315);
			labelDesktops.Name = "labelDesktops";
			labelDesktops.Size = new Size(173, 25);
			labelDesktops.TabIndex = 35;
			labelDesktops.Text = "Number of windows";
			labelDesktops.Visible = false;
			labelDesktops.Click += labelDesktops_Click;
			// 
			// labelKeyboard
			// 
			labelKeyboard.AutoSize = true;
			labelKeyboard.BackColor = Color.Transparent;
			labelKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
			labelKeyboard.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelKeyboard.Location = new System.Drawing.Point(40, 110);
			labelKeyboard.Name = "labelKeyboard";
			labelKeyboard.Size = new Size(165, 25);
			labelKeyboard.TabIndex = 36;
			labelKeyboard.Text = "Keyboard shortcuts";
			labelKeyboard.Click += labelKeyboard_Click;
			// 
			// labelCorners
			// 
			labelCorners.AutoSize = true;
			labelCorners.BackColor = Color.Transparent;
			labelCorners.Cursor = System.Windows.Forms.Cursors.Hand;
			labelCorners.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelCorners.Location = new System.Drawing.Point(40, 135);
			labelCorners.Name = "labelCorners";
			labelCorners.Size = new Size(124, 25);
			labelCorners.TabIndex = 37;
			labelCorners.Text = "Active corners";
			labelCorners.Click += labelCorners_Click;
			// 
			// labelEffects
			// 
			labelEffects.AutoSize = true;
			labelEffects.BackColor = Color.Transparent;
			labelEffects.Cursor = System.Windows.Forms.Cursors.Hand;
			labelEffects.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelEffects.Location = new System.Drawing.Point(40, 365);
			labelEffects.Name = "labelEffects";
			labelEffects.Size = new Size(66, 25);
			labelEffects.TabIndex = 38;
			labelEffects.Text = "Layout";
			labelEffects.Visible = false;
			labelEffects.Click += labelEffects_Click;
			// 
			// labelGeneral
			// 
			labelGeneral.AutoSize = true;
			labelGeneral.BackColor = Color.Transparent;
			labelGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
			labelGeneral.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelGeneral.ForeColor = Color.SteelBlue;
			labelGeneral.ImageAlign = ContentAlignment.MiddleLeft;
			labelGeneral.ImageIndex = 0;
			labelGeneral.Location = new System.Drawing.Point(40, 85);
			labelGeneral.Name = "labelGeneral";
			labelGeneral.Size = new Size(171, 25);
			labelGeneral.TabIndex = 39;
			labelGeneral.Text = "General information";
			labelGeneral.Click += labelGeneral_Click;
			// 
			// panelCursor
			// 
			panelCursor.BackColor = Color.Gainsboro;
			panelCursor.Location = new System.Drawing.Point(0, 85);
			panelCursor.Name = "panelCursor";
			panelCursor.Size = new Size(10, 25);
			panelCursor.TabIndex = 54;
			// 
			// panel4
			// 
			panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			panel4.BackColor = Color.Gainsboro;
			panel4.Location = new System.Drawing.Point(277, 85);
			panel4.Name = "panel4";
			panel4.Size = new Size(4, 446);
			panel4.TabIndex = 55;
			// 
			// labelNames
			// 
			labelNames.AutoSize = true;
			labelNames.BackColor = Color.Transparent;
			labelNames.Cursor = System.Windows.Forms.Cursors.Hand;
			labelNames.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelNames.Location = new System.Drawing.Point(40, 340);
			labelNames.Name = "labelNames";
			labelNames.Size = new Size(163, 25);
			labelNames.TabIndex = 58;
			labelNames.Text = "Names and privacy";
			labelNames.Visible = false;
			labelNames.Click += labelNames_Click;
			// 
			// acceptButton
			// 
			acceptButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			acceptButton.Enabled = false;
			acceptButton.Location = new System.Drawing.Point(571, 496);
			acceptButton.Name = "acceptButton";
			acceptButton.Size = new Size(128, 23);
			acceptButton.TabIndex = 60;
			acceptButton.Text = "Accept changes";
			acceptButton.UseVisualStyleBackColor = true;
			acceptButton.Visible = false;
			acceptButton.Click += acceptButton_Click;
			// 
			// contentPanel
			// 
			contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			contentPanel.Location = new System.Drawing.Point(284, 73);
			contentPanel.Name = "contentPanel";
			contentPanel.Size = new Size(576, 417);
			contentPanel.TabIndex = 59;
			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.Location = new System.Drawing.Point(705, 496);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(128, 23);
			cancelButton.TabIndex = 61;
			cancelButton.Text = "Cancel";
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Visible = false;
			// 
			// imageList2
			// 
			imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
			imageList2.TransparentColor = Color.Transparent;
			imageList2.Images.SetKeyName(0, "info.png");
			imageList2.Images.SetKeyName(1, "keyboard.png");
			imageList2.Images.SetKeyName(2, "monitor.png");
			imageList2.Images.SetKeyName(3, "mouse.png");
			imageList2.Images.SetKeyName(4, "nui2.png");
			imageList2.Images.SetKeyName(5, "heart_monitor.png");
			imageList2.Images.SetKeyName(6, "dashboard.png");
			imageList2.Images.SetKeyName(7, "error.png");
			imageList2.Images.SetKeyName(8, "help.png");
			imageList2.Images.SetKeyName(9, "edit.png");
			imageList2.Images.SetKeyName(10, "stopwatch.png");
			imageList2.Images.SetKeyName(11, "fantasy.png");
			imageList2.Images.SetKeyName(12, "network.png");
			imageList2.Images.SetKeyName(13, "define_location.png");
			// 
			// label3
			// 
			label3.ImageIndex = 0;
			label3.ImageList = imageList2;
			label3.Location = new System.Drawing.Point(18, 86);
			label3.Name = "label3";
			label3.Size = new Size(16, 25);
			label3.TabIndex = 62;
			// 
			// label4
			// 
			label4.ImageIndex = 2;
			label4.ImageList = imageList2;
			label4.Location = new System.Drawing.Point(18, 316);
			label4.Name = "label4";
			label4.Size = new Size(16, 25);
			label4.TabIndex = 63;
			label4.Visible = false;
			// 
			// label5
			// 
			label5.ImageIndex = 1;
			label5.ImageList = imageList2;
			label5.Location = new System.Drawing.Point(18, 111);
			label5.Name = "label5";
			label5.Size = new Size(16, 25);
			label5.TabIndex = 65;
			// 
			// label6
			// 
			label6.ImageIndex = 9;
			label6.ImageList = imageList2;
			label6.Location = new System.Drawing.Point(18, 341);
			label6.Name = "label6";
			label6.Size = new Size(16, 25);
			label6.TabIndex = 64;
			label6.Visible = false;
			// 
			// label7
			// 
			label7.ImageIndex = 11;
			label7.ImageList = imageList2;
			label7.Location = new System.Drawing.Point(18, 366);
			label7.Name = "label7";
			label7.Size = new Size(16, 25);
			label7.TabIndex = 67;
			label7.Visible = false;
			// 
			// label8
			// 
			label8.ImageIndex = 4;
			label8.ImageList = imageList2;
			label8.Location = new System.Drawing.Point(18, 136);
			label8.Name = "label8";
			label8.Size = new Size(16, 25);
			label8.TabIndex = 66;
			// 
			// label1
			// 
			label1.ImageIndex = 13;
			label1.ImageList = imageList2;
			label1.Location = new System.Drawing.Point(18, 391);
			label1.Name = "label1";
			label1.Size = new Size(16, 25);
			label1.TabIndex = 69;
			label1.Visible = false;
			// 
			// labelControl
			// 
			labelControl.AutoSize = true;
			labelControl.BackColor = Color.Transparent;
			labelControl.Cursor = System.Windows.Forms.Cursors.Hand;
			labelControl.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelControl.Location = new System.Drawing.Point(40, 390);
			labelControl.Name = "labelControl";
			labelControl.Size = new Size(72, 25);
			labelControl.TabIndex = 68;
			labelControl.Text = "Control";
			labelControl.Visible = false;
			labelControl.Click += labelControl_Click;
			// 
			// label10
			// 
			label10.ImageIndex = 10;
			label10.ImageList = imageList2;
			label10.Location = new System.Drawing.Point(18, 266);
			label10.Name = "label10";
			label10.Size = new Size(16, 25);
			label10.TabIndex = 71;
			label10.Visible = false;
			// 
			// labelAnimation
			// 
			labelAnimation.AutoSize = true;
			labelAnimation.BackColor = Color.Transparent;
			labelAnimation.Cursor = System.Windows.Forms.Cursors.Hand;
			labelAnimation.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelAnimation.Location = new System.Drawing.Point(40, 265);
			labelAnimation.Name = "labelAnimation";
			labelAnimation.Size = new Size(94, 25);
			labelAnimation.TabIndex = 70;
			labelAnimation.Text = "Animation";
			labelAnimation.Visible = false;
			labelAnimation.Click += labelAnimation_Click;
			// 
			// label9
			// 
			label9.ImageIndex = 6;
			label9.ImageList = imageList2;
			label9.Location = new System.Drawing.Point(18, 161);
			label9.Name = "label9";
			label9.Size = new Size(16, 25);
			label9.TabIndex = 75;
			// 
			// labelOther
			// 
			labelOther.AutoSize = true;
			labelOther.BackColor = Color.Transparent;
			labelOther.Cursor = System.Windows.Forms.Cursors.Hand;
			labelOther.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelOther.Location = new System.Drawing.Point(40, 160);
			labelOther.Name = "labelOther";
			labelOther.Size = new Size(159, 25);
			labelOther.TabIndex = 74;
			labelOther.Text = "Additional options";
			labelOther.Click += labelOther_Click;
			// 
			// label12
			// 
			label12.ImageIndex = 12;
			label12.ImageList = imageList2;
			label12.Location = new System.Drawing.Point(18, 291);
			label12.Name = "label12";
			label12.Size = new Size(16, 25);
			label12.TabIndex = 73;
			label12.Visible = false;
			// 
			// labelCustomization
			// 
			labelCustomization.AutoSize = true;
			labelCustomization.BackColor = Color.Transparent;
			labelCustomization.Cursor = System.Windows.Forms.Cursors.Hand;
			labelCustomization.Font = new System.Drawing.Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			labelCustomization.Location = new System.Drawing.Point(40, 290);
			labelCustomization.Name = "labelCustomization";
			labelCustomization.Size = new Size(127, 25);
			labelCustomization.TabIndex = 72;
			labelCustomization.Text = "Customization";
			labelCustomization.Visible = false;
			labelCustomization.Click += labelCustomization_Click;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(865, 531);
			Controls.Add(label9);
			Controls.Add(labelOther);
			Controls.Add(label12);
			Controls.Add(labelCustomization);
			Controls.Add(label10);
			Controls.Add(labelAnimation);
			Controls.Add(label1);
			Controls.Add(labelControl);
			Controls.Add(label7);
			Controls.Add(label8);
			Controls.Add(label5);
			Controls.Add(label6);
			Controls.Add(label4);
			Controls.Add(cancelButton);
			Controls.Add(acceptButton);
			Controls.Add(contentPanel);
			Controls.Add(panel4);
			Controls.Add(panelCursor);
			Controls.Add(label13);
			Controls.Add(panel1);
			Controls.Add(labelGeneral);
			Controls.Add(label3);
			Controls.Add(labelDesktops);
			Controls.Add(labelNames);
			Controls.Add(labelKeyboard);
			Controls.Add(labelCorners);
			Controls.Add(labelEffects);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "MainForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Form1";
			FormClosing += MainForm_FormClosing;
			MouseDown += MainForm_MouseDown;
			Controls.SetChildIndex(laResizer, 0);
			Controls.SetChildIndex(labelEffects, 0);
			Controls.SetChildIndex(labelCorners, 0);
			Controls.SetChildIndex(labelKeyboard, 0);
			Controls.SetChildIndex(labelNames, 0);
			Controls.SetChildIndex(labelDesktops, 0);
			Controls.SetChildIndex(label3, 0);
			Controls.SetChildIndex(labelGeneral, 0);
			Controls.SetChildIndex(panel1, 0);
			Controls.SetChildIndex(label13, 0);
			Controls.SetChildIndex(panelCursor, 0);
			Controls.SetChildIndex(panel4, 0);
			Controls.SetChildIndex(contentPanel, 0);
			Controls.SetChildIndex(acceptButton, 0);
			Controls.SetChildIndex(cancelButton, 0);
			Controls.SetChildIndex(labelMinimize, 0);
			Controls.SetChildIndex(labelMaximize, 0);
			Controls.SetChildIndex(labelClose, 0);
			Controls.SetChildIndex(label4, 0);
			Controls.SetChildIndex(label6, 0);
			Controls.SetChildIndex(label5, 0);
			Controls.SetChildIndex(label8, 0);
			Controls.SetChildIndex(label7, 0);
			Controls.SetChildIndex(labelControl, 0);
			Controls.SetChildIndex(label1, 0);
			Controls.SetChildIndex(labelAnimation, 0);
			Controls.SetChildIndex(label10, 0);
			Controls.SetChildIndex(labelCustomization, 0);
			Controls.SetChildIndex(label12, 0);
			Controls.SetChildIndex(labelOther, 0);
			Controls.SetChildIndex(label9, 0);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
