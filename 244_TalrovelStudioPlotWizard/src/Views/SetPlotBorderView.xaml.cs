using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotBorderView.xaml
  /// </summary>
  public partial class SetPlotBorderView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotBorderView()
    {
      InitializeComponent();
    }
  }
}
