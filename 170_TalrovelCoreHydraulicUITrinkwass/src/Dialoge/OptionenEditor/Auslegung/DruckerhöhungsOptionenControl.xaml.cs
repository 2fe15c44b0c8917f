/*
 * Hosts XAML-declared content in a user control; construction only loads that markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
  /// <summary>
  /// Interaction logic for DruckerhöhungsOptionenControl.xaml
  /// </summary>
  public partial class DruckerhöhungsOptionenControl : UserControl
  {
    public DruckerhöhungsOptionenControl()
    {
      // Builds the element tree from the markup.
      this.InitializeComponent();
    }
  }
}
