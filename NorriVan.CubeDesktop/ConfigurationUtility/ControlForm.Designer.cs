using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.CubeDesktop.ConfigurationUtility
{
    public partial class ControlForm
    {
        // Fields
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private CheckBox cbAutoStick;
        private CheckBox cb3DMovement;
        private CheckBox cbCorrection;
        private CheckBox cbUserInterface;

        // Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cb3DMovement = new CheckBox();
            this.label1 = new Label();
            this.cbAutoStick = new CheckBox();
            this.label2 = new Label();
            this.cbCorrection = new CheckBox();
            this.label3 = new Label();
            this.cbUserInterface = new CheckBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.contentPanel.SuspendLayout();
            base.SuspendLayout();
            this.contentPanel.Controls.Add(this.label5);
            this.contentPanel.Controls.Add(this.cbCorrection);
            this.contentPanel.Controls.Add(this.label3);
            this.contentPanel.Controls.Add(this.cbUserInterface);
            this.contentPanel.Controls.Add(this.label4);
            this.contentPanel.Controls.Add(this.cbAutoStick);
            this.contentPanel.Controls.Add(this.label2);
            this.contentPanel.Controls.Add(this.cb3DMovement);
            this.contentPanel.Controls.Add(this.label1);
            this.contentPanel.Controls.SetChildIndex(this.label1, 0);
            this.contentPanel.Controls.SetChildIndex(this.cb3DMovement, 0);
            this.contentPanel.Controls.SetChildIndex(this.subcaptionLabel, 0);
            this.contentPanel.Controls.SetChildIndex(this.captionLabel, 0);
            this.contentPanel.Controls.SetChildIndex(this.label2, 0);
            this.contentPanel.Controls.SetChildIndex(this.cbAutoStick, 0);
            this.contentPanel.Controls.SetChildIndex(this.label4, 0);
            this.contentPanel.Controls.SetChildIndex(this.cbUserInterface, 0);
            this.contentPanel.Controls.SetChildIndex(this.label3, 0);
            this.contentPanel.Controls.SetChildIndex(this.cbCorrection, 0);
            this.contentPanel.Controls.SetChildIndex(this.label5, 0);
            this.captionLabel.Text = "Control";
            this.subcaptionLabel.Text = "These settings allow you to customize the way you control CubeDesktop NXT.";
            this.cb3DMovement.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cb3DMovement.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cb3DMovement.Location = new Point(10, 0x58);
            this.cb3DMovement.Name = "cb3DMovement";
            this.cb3DMovement.Size = new Size(0x259, 0x18);
            this.cb3DMovement.TabIndex = 9;
            this.cb3DMovement.Text = "Enable full 3D movement.";
            this.cb3DMovement.UseVisualStyleBackColor = true;
            this.cb3DMovement.CheckedChanged += new EventHandler(this.OnCheckedChange);
            this.label1.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label1.Location = new Point(30, 0x73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x245, 40);
            this.label1.TabIndex = 10;
            this.label1.Text = "When this option is checked you'll be able to freely rotate the 3D objects in every axis. Disabling it you'll get a simplified control system with a limited range of movements.";
            this.cbAutoStick.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cbAutoStick.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbAutoStick.Location = new Point(10, 0x9e);
            this.cbAutoStick.Name = "cbAutoStick";
            this.cbAutoStick.Size = new Size(0x259, 0x18);
            this.cbAutoStick.TabIndex = 11;
            this.cbAutoStick.Text = "Automatically focus the most visible desktop after movement.";
            this.cbAutoStick.UseVisualStyleBackColor = true;
            this.cbAutoStick.CheckedChanged += new EventHandler(this.OnCheckedChange);
            this.label2.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label2.Location = new Point(30, 0xb9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x245, 40);
            this.label2.TabIndex = 12;
            this.label2.Text = "If you check this option the most visible desktop will be automatically centered on the screen after you perform a movement.";
            this.cbCorrection.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cbCorrection.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbCorrection.Location = new Point(8, 0x12a);
            this.cbCorrection.Name = "cbCorrection";
            this.cbCorrection.Size = new Size(0x259, 0x18);
            this.cbCorrection.TabIndex = 15;
            this.cbCorrection.Text = "Movement correction.";
            this.cbCorrection.UseVisualStyleBackColor = true;
            this.cbCorrection.CheckedChanged += new EventHandler(this.OnCheckedChange);
            this.label3.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label3.Location = new Point(0x1c, 0x145);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x245, 40);
            this.label3.TabIndex = 0x10;
            this.label3.Text = "This option enables an automatic movement compensation system that corrects small devitations in horizontal and vertical displacements.";
            this.cbUserInterface.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cbUserInterface.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbUserInterface.Location = new Point(8, 228);
            this.cbUserInterface.Name = "cbUserInterface";
            this.cbUserInterface.Size = new Size(0x259, 0x18);
            this.cbUserInterface.TabIndex = 13;
            this.cbUserInterface.Text = "Display the user interface in 3D mode.";
            this.cbUserInterface.UseVisualStyleBackColor = true;
            this.cbUserInterface.CheckedChanged += new EventHandler(this.OnCheckedChange);
            this.label4.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label4.Location = new Point(0x1c, 0xff);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x245, 40);
            this.label4.TabIndex = 14;
            this.label4.Text = "Use this option to enable or disable the user interface in 3D mode. The user interface allows to change the 3D effect on the fly without needing to press or remember any key combination.";
            this.label5.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label5.Location = new Point(0x1c, 0x16d);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x245, 40);
            this.label5.TabIndex = 0x11;
            this.label5.Text = "Warning: This option is experimental and may not function properly.";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x271, 0x203);
            base.Name = "ControlForm";
            this.contentPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
