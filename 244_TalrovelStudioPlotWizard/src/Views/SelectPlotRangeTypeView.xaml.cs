using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SelectPlotRangeTypeView.xaml
  /// </summary>
  public partial class SelectPlotRangeTypeView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML and its bindings.
    /// </summary>
    public SelectPlotRangeTypeView()
    {
      InitializeComponent();
    }
  }
}
