using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer
{
  /// <summary>
  /// The tool window around the network explorer; the trade UI binds the control it holds.
  /// </summary>
  public partial class NetworkExplorerDialog : Window
  {
    public NetworkExplorerDialog()
    {
      InitializeComponent();
    }
  }
}
