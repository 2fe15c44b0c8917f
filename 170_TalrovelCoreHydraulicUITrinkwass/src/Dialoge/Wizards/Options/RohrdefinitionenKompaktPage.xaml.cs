/*
 * Compact pipe-definition page of the options wizard; the code-behind only calls
 * InitializeComponent, so layout and bindings come entirely from its XAML.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
  /// <summary>
  /// Interaktionslogik für RohrdefinitionenKompaktPage.xaml
  /// </summary>
  public partial class RohrdefinitionenKompaktPage : UserControl
  {
    public RohrdefinitionenKompaktPage()
    {
      InitializeComponent();
    }
  }
}
