/*
 * Wizard page for the usage-type option; the code-behind only loads its XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
  /// <summary>
  /// Interaktionslogik für NutzungsartPage.xaml
  /// </summary>
  public partial class NutzungsartPage : UserControl
  {
    public NutzungsartPage()
    {
      InitializeComponent();
    }
  }
}
