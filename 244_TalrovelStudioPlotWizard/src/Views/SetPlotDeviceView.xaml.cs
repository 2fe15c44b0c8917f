using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotDeviceView.xaml
  /// </summary>
  public partial class SetPlotDeviceView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotDeviceView()
    {
      InitializeComponent();
    }
  }
}
