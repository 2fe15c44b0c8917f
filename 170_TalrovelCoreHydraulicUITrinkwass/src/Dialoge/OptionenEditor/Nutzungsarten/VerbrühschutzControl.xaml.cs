/*
 * User control whose code-behind only calls InitializeComponent to load the layout from its XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten
{
  /// <summary>
  /// Interaction logic for VerbrühschutzControl.xaml
  /// </summary>
  public partial class VerbrühschutzControl : UserControl
  {
    public VerbrühschutzControl()
    {
      this.InitializeComponent();
    }
  }
}
