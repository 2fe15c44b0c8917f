/*
 * Loads a user control's XAML-declared content in its constructor; the code-behind has no other
 * members or logic.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Validation
{
  /// <summary>
  /// Interaction logic for ProbenahmeValidierungsOptionenControl.xaml
  /// </summary>
  public partial class ProbenahmeValidierungsOptionenControl : UserControl
  {
    public ProbenahmeValidierungsOptionenControl()
    {
      this.InitializeComponent();
    }
  }
}
