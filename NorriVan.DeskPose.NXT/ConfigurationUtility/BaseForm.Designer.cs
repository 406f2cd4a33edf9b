using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	partial class BaseForm
	{
		internal Panel contentPanel;

		protected Label captionLabel;

		protected Label subcaptionLabel;

		private void InitializeComponent()
		{
			contentPanel = new Panel();
			captionLabel = new Label();
			subcaptionLabel = new Label();
			contentPanel.SuspendLayout();
			SuspendLayout();
			// 
			// contentPanel
			// 
			contentPanel.Controls.Add(subcaptionLabel);
			contentPanel.Controls.Add(captionLabel);
			contentPanel.Dock = DockStyle.Fill;
			contentPanel.Location = new Point(0, 0);
			contentPanel.Name = "contentPanel";
			contentPanel.Size = new Size(576, 417);
			contentPanel.TabIndex = 0;
			// 
			// captionLabel
			// 
			captionLabel.AutoSize = true;
			captionLabel.Font = new Font("Segoe UI Light", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
			captionLabel.Location = new Point(6, 8);
			captionLabel.Name = "captionLabel";
			captionLabel.Size = new Size(0, 32);
			captionLabel.TabIndex = 0;
			// 
			// subcaptionLabel
			// 
			subcaptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			subcaptionLabel.Location = new Point(10, 45);
			subcaptionLabel.Name = "subcaptionLabel";
			subcaptionLabel.Size = new Size(556, 40);
			subcaptionLabel.TabIndex = 1;
			// 
			// BaseForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(576, 417);
			Controls.Add(contentPanel);
			Name = "BaseForm";
			contentPanel.ResumeLayout(false);
			contentPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
