using System.Windows.Controls;
using Talrovel.Services.PropertyHistory;
using Talrovel.Studio.Engine.Util;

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
