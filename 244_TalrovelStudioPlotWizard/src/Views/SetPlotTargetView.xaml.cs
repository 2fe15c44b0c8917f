using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotTargetView.xaml
  /// </summary>
  public partial class SetPlotTargetView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotTargetView()
    {
      InitializeComponent();
    }
  }
}
