/*
 * Constructs a user control by loading its XAML markup; no other behavior lives in this code.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
  /// <summary>
  /// Interaction logic for NennweitenBerechnungsOptionenControl.xaml
  /// </summary>
  public partial class NennweitenBerechnungsOptionenControl : UserControl
  {
    public NennweitenBerechnungsOptionenControl()
    {
      this.InitializeComponent();
    }
  }
}
