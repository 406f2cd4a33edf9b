using System.Drawing;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	partial class GeneralForm
	{
		private void InitializeComponent()
		{
			contentPanel.SuspendLayout();
			SuspendLayout();
			// 
			// captionLabel
			// 
			captionLabel.Text = "General information";
			// 
			// subcaptionLabel
			// 
			subcaptionLabel.Text = "This utility sets up DeskPose NXT: the keyboard shortcuts and the active corners that apply your window layouts, the language and how the program starts.";
			// 
			// GeneralForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			ClientSize = new Size(576, 417);
			Name = "GeneralForm";
			contentPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
