/*
 * Keeps the explorer view model in step with its tabbed trees: switching tabs or selecting a node
 * pushes the selection into the DataContext view model.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.NetworkExplorer;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.NetworkExplorer
{
  /// <summary>
  /// Interaktionslogik für TrinkwasserNetworkExplorerControl.xaml
  /// </summary>
  public partial class TrinkwasserNetworkExplorerControl
  {
    public TrinkwasserNetworkExplorerControl()
    {
      InitializeComponent();
    }

    private TrinkwasserNetworkExplorerViewModel ViewModel
    {
      get { return (TrinkwasserNetworkExplorerViewModel) DataContext; }
    }

    /// <summary>
    /// Reads only the first newly selected tab; non-tree content changes nothing, and an empty tree
    /// keeps the previous TabTreeItemsType.
    /// </summary>
    private void Tabcontrol_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (!((e.AddedItems.Count > 0 ? e.AddedItems[0] as Telerik.Windows.Controls.RadTabItem : null)?.Content is Telerik.Windows.Controls.RadTreeView tree))
        return;

      ViewModel.SelectedObject = tree.SelectedItem;

      if (tree.Items.Count > 0)
        ViewModel.TabTreeItemsType = tree.Items[0].GetType();
    }
    private void RadTreeView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Clearing a selection raises no view-model call; only the first added item is forwarded.
      if (e.AddedItems.Count == 0)
        return;

      ViewModel.OnSelectedItemChanged(e.AddedItems[0]);
    }
  }
}
