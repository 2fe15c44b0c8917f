/*
 * Code-behind of the options editor control; the constructor loads its XAML content.
 */
using Talrovel.Printing.UI.ViewModels;

namespace Talrovel.Core.Produktdaten.Reporting.Views.Controls
{
	public partial class ProduktdatenReportOptionenEditorControl
	{
		public ProduktdatenReportOptionenEditorControl()
		{
			InitializeComponent();
		}
	}
}
