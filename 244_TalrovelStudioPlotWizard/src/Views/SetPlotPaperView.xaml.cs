using System.Windows.Controls;

namespace Talrovel.Studio.PlotWizard.Views
{
  /// <summary>
  /// Interaction logic for SetPlotPaperView.xaml
  /// </summary>
  public partial class SetPlotPaperView : UserControl
  {
    /// <summary>
    /// Contains no logic; all behaviour comes from the XAML.
    /// </summary>
    public SetPlotPaperView()
    {
      InitializeComponent();
    }
  }
}
