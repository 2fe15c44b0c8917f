using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotLayoutView.xaml
  /// </summary>
  public partial class SetPlotLayoutView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotLayoutView()
    {
      InitializeComponent();
    }
  }
}
