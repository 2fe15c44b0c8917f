/*
 * Forwards selections from the tabbed tree views to the view model held in DataContext. A tab
 * change pushes that tab's current tree selection and its item type, and a tree selection change
 * reports the newly selected element.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.NetworkExplorer;

// ReSharper disable CheckNamespace

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.NetworkExplorer
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Interaktionslogik für HeizungsNetworkExplorerControl.xaml
    /// </summary>
    public partial class HeizungsNetworkExplorerControl
    {
        public HeizungsNetworkExplorerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext must be a HeizungsNetworkExplorerViewModel, or the cast throws.
        /// </summary>
        private HeizungsNetworkExplorerViewModel ViewModel => (HeizungsNetworkExplorerViewModel) DataContext;

        private void Tabcontrol_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tab = (e.AddedItems.Count > 0 ? e.AddedItems[0] as Telerik.Windows.Controls.RadTabItem : null)?.Content as Telerik.Windows.Controls.RadTreeView;
            if (tab != null)
            {
                ViewModel.SelectedObject = tab.SelectedItem;

                // An empty tree leaves the previous TabTreeItemsType in place.
                if (tab.Items.Count > 0)
                    ViewModel.TabTreeItemsType = tab.Items[0].GetType();
            }
        }

        private void RadTreeView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A pure deselection is ignored, so the view model keeps the last selected element.
            if (e.AddedItems.Count == 0)
                return;

            ViewModel.OnSelectedItemChanged(e.AddedItems[0]);
        }
    }
}
