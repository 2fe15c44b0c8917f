using System;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.NetworkExplorer;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.NetworkExplorer
{
    /// <summary>
    /// The wastewater network explorer: one list per tab over the AbwasserNetworkExplorerViewModel in DataContext.
    /// A tab change tells the view model which item type the active list holds and shows that list's selection.
    /// </summary>
    public partial class AbwasserNetworkExplorerControl : UserControl
    {
        public AbwasserNetworkExplorerControl()
        {
            InitializeComponent();
        }

        private AbwasserNetworkExplorerViewModel ViewModel => DataContext as AbwasserNetworkExplorerViewModel;

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The lists' own selection changes bubble up here too.
            if (!ReferenceEquals(e.OriginalSource, sender) || e.AddedItems.Count == 0 || ViewModel == null)
                return;

            var tab = (TabItem)e.AddedItems[0];
            ViewModel.TabTreeItemsType = (Type)tab.Tag;
            ViewModel.SelectedObject = (tab.Content as ListBox)?.SelectedItem;
        }
    }
}
