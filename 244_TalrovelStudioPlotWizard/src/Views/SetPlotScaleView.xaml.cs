using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotScaleView.xaml
  /// </summary>
  public partial class SetPlotScaleView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotScaleView()
    {
      InitializeComponent();
    }
  }
}
