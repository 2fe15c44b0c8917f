/*
 * Code-behind for the layer-tree dialog: it loads its XAML, and on load it expands the tree's
 * first node and gives the tree keyboard focus.
 */
using Talrovel.Studio.Hydraulic.Cad.ViewModels.LayerTree;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  public partial class LayerTreeDialog : TalrovelDialog
  {
    public LayerTreeDialog(LayerTreeViewModel viewModel)
      : this()
    {
      DataContext = viewModel;
    }
    public LayerTreeDialog() : base()
    {
      InitializeComponent();
    }

    private void DialogLoaded(object sender, RoutedEventArgs e)
    {
      // Requires at least one item, and the first item must itself be a RadTreeViewItem; otherwise
      // the index or the cast throws.
      var rootNode = (RadTreeViewItem)LayerTree.Items[0];
      rootNode.IsExpanded = true;
      LayerTree.Focus();
    }
  }
}
