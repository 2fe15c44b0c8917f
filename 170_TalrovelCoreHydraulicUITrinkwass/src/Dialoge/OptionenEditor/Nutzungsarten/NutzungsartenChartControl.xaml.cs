/*
 * Code-behind for a user control; the constructor loads its XAML markup and adds no further logic.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten
{
  /// <summary>
  /// Interaction logic for NutzungsartenChartControl.xaml
  /// </summary>
  public partial class NutzungsartenChartControl : UserControl
  {
    public NutzungsartenChartControl()
    {
      this.InitializeComponent();
    }
  }
}
