using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider.Views
{
	/// <summary>
	/// Interaction logic for CadConfigurationControl.xaml
	/// </summary>
	public partial class CadConfigurationControl : UserControl
	{
		public CadConfigurationControl()
		{
			InitializeComponent();
		}
	}
}
