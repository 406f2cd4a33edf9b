/*
 * A page with only its caption and description, no settings.
 */
namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	public partial class GeneralForm : BaseForm
	{
		public GeneralForm()
		{
			InitializeComponent();
		}
	}
}
