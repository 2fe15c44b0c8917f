using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SelectPlotRangeView.xaml
  /// </summary>
  public partial class SelectPlotRangeView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML and its bindings.
    /// </summary>
    public SelectPlotRangeView()
    {
      InitializeComponent();
    }
  }
}
