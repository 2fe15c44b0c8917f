/*
 * User control with no logic of its own in code; everything it shows and binds comes from its XAML
 * file.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
  /// <summary>
  /// Interaction logic for FließgeschwindigkeitImMediumEinstellungsControl.xaml
  /// </summary>
  public partial class FließgeschwindigkeitImMediumEinstellungsControl : UserControl
  {
    public FließgeschwindigkeitImMediumEinstellungsControl()
    {
      this.InitializeComponent();
    }
  }
}
