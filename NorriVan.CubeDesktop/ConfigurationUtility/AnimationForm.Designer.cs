using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.CubeDesktop.ConfigurationUtility
{
    public partial class AnimationForm
    {
        // Fields
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckBox cbAntialiasing;
        private CheckBox cbLighting;
        private CheckBox cbReflection;
        private CheckBox checkBox3;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EffectsForm));
            this.cbReflection = new CheckBox();
            this.label1 = new Label();
            this.cbAntialiasing = new CheckBox();
            this.label2 = new Label();
            this.checkBox3 = new CheckBox();
            this.label3 = new Label();
            this.cbLighting = new CheckBox();
            this.label4 = new Label();
            this.contentPanel.SuspendLayout();
            base.SuspendLayout();
            this.contentPanel.Controls.Add(this.checkBox3);
            this.contentPanel.Controls.Add(this.label3);
            this.contentPanel.Controls.Add(this.cbLighting);
            this.contentPanel.Controls.Add(this.label4);
            this.contentPanel.Controls.Add(this.cbAntialiasing);
            this.contentPanel.Controls.Add(this.label2);
            this.contentPanel.Controls.Add(this.cbReflection);
            this.contentPanel.Controls.Add(this.label1);
            this.contentPanel.Controls.SetChildIndex(this.label1, 0);
            this.contentPanel.Controls.SetChildIndex(this.cbReflection, 0);
            this.contentPanel.Controls.SetChildIndex(this.subcaptionLabel, 0);
            this.contentPanel.Controls.SetChildIndex(this.captionLabel, 0);
            this.contentPanel.Controls.SetChildIndex(this.label2, 0);
            this.contentPanel.Controls.SetChildIndex(this.cbAntialiasing, 0);
            this.contentPanel.Controls.SetChildIndex(this.label4, 0);
            this.contentPanel.Controls.SetChildIndex(this.cbLighting, 0);
            this.contentPanel.Controls.SetChildIndex(this.label3, 0);
            this.contentPanel.Controls.SetChildIndex(this.checkBox3, 0);
            this.captionLabel.Text = "Effects";
            this.subcaptionLabel.Text = "CubeDesktop NXT provides several effects that may improve the overall quality of the final image. You can enable or disable them and check how they affect the performance.";
            this.cbReflection.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cbReflection.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbReflection.Location = new Point(10, 0x58);
            this.cbReflection.Name = "cbReflection";
            this.cbReflection.Size = new Size(0x259, 0x18);
            this.cbReflection.TabIndex = 9;
            this.cbReflection.Text = "Enable reflection effects.";
            this.cbReflection.UseVisualStyleBackColor = true;
            this.cbReflection.CheckedChanged += new EventHandler(this.cbReflection_CheckedChanged);
            this.label1.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label1.Location = new Point(30, 0x73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x245, 40);
            this.label1.TabIndex = 10;
            this.label1.Text = "The reflection effect simulates a wet floor that reflects the objects above it.";
            this.cbAntialiasing.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cbAntialiasing.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbAntialiasing.Location = new Point(10, 0x9e);
            this.cbAntialiasing.Name = "cbAntialiasing";
            this.cbAntialiasing.Size = new Size(0x259, 0x18);
            this.cbAntialiasing.TabIndex = 11;
            this.cbAntialiasing.Text = "Enable antialiasing.";
            this.cbAntialiasing.UseVisualStyleBackColor = true;
            this.cbAntialiasing.CheckedChanged += new EventHandler(this.cbReflection_CheckedChanged);
            this.label2.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label2.Location = new Point(30, 0xb9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x245, 40);
            this.label2.TabIndex = 12;
            this.label2.Text = resources.GetString("label2.Text");
            this.checkBox3.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.checkBox3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox3.Location = new Point(8, 0x12a);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x259, 0x18);
            this.checkBox3.TabIndex = 15;
            this.checkBox3.Tag = "1";
            this.checkBox3.Text = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            this.label3.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label3.Location = new Point(0x1c, 0x145);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x245, 40);
            this.label3.TabIndex = 0x10;
            this.label3.Tag = "1";
            this.label3.Text = "label3";
            this.label3.Visible = false;
            this.cbLighting.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.cbLighting.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbLighting.Location = new Point(8, 228);
            this.cbLighting.Name = "cbLighting";
            this.cbLighting.Size = new Size(0x259, 0x18);
            this.cbLighting.TabIndex = 13;
            this.cbLighting.Text = "Enable lighting effects.";
            this.cbLighting.UseVisualStyleBackColor = true;
            this.cbLighting.CheckedChanged += new EventHandler(this.cbReflection_CheckedChanged);
            this.label4.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.label4.Location = new Point(0x1c, 0xff);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x245, 40);
            this.label4.TabIndex = 14;
            this.label4.Text = "Lighting can improve the overall quality of the final image by simulating the use of multiple light sources.";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x271, 0x203);
            base.Name = "EffectsForm";
            this.contentPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
