/*
 * User control whose code-behind holds only the constructor, which builds the element tree
 * described in its XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten
{
  /// <summary>
  /// Interaction logic for KomplettesNutzungsartenEditorControl.xaml
  /// </summary>
  public partial class KomplettesNutzungsartenEditorControl : UserControl
  {
    public KomplettesNutzungsartenEditorControl()
    {
      this.InitializeComponent();
    }
  }
}
