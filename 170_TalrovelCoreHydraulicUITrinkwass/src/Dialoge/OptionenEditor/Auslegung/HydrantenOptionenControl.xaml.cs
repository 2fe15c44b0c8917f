/*
 * Code-behind for a user control that only loads its XAML-defined content in the constructor.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
  /// <summary>
  /// Interaction logic for HydrantenOptionenControl.xaml
  /// </summary>
  public partial class HydrantenOptionenControl : UserControl
  {
    public HydrantenOptionenControl()
    {
      this.InitializeComponent();
    }
  }
}
