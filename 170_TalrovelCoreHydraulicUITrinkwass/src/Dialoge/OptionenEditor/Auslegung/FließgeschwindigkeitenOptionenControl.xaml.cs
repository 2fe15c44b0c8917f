/*
 * Loads a user control's XAML on construction and defines a Loaded handler whose body is empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
  /// <summary>
  /// Interaction logic for FließgeschwindigkeitenOptionenControl.xaml
  /// </summary>
  public partial class FließgeschwindigkeitenOptionenControl : UserControl
  {
    public FließgeschwindigkeitenOptionenControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Raising Loaded runs this handler, which leaves the control unchanged.
    /// </summary>
    private void NennweitenBerechnungsOptionenControl_Loaded(object sender, RoutedEventArgs e)
    {
    }
  }
}
