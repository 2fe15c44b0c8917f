using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotFormatView.xaml
  /// </summary>
  public partial class SetPlotFormatView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotFormatView()
    {
      InitializeComponent();
    }
  }
}
