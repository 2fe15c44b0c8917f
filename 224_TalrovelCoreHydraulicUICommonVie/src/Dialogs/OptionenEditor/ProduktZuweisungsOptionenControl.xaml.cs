/*
 * Code-behind for a grid of product assignments. A button in a row opens a product sequence picker
 * and writes the chosen id back to the view model. The grid's search panel, group expansion and
 * group header clicks are also handled here. ViewModel is read from DataContext on each use and is
 * null when DataContext holds another type.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.ProduktZuweisung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.GridView.SearchPanel;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    public partial class ProduktZuweisungsOptionenControl : INotifyPropertyChanged
    {
        public ProduktZuweisungsOptionenControl()
        {
            InitializeComponent();
        }
        
        private ProduktZuweisungsOptionenViewModel ViewModel => DataContext as ProduktZuweisungsOptionenViewModel;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's row is selected and put into edit mode before
            // SelectedProduktFolge is read below.
            var gridViewRow = ((FrameworkElement) sender).ParentOfType<GridViewRow>();
            gridViewRow.IsSelected = true;
            gridViewRow.IsInEditMode = true;

            // A new service is built on each click from the view model's repositories; product
            // data is passed as a lambda, so it is read when the service asks for it.
            var produktAuswahlService = new ProduktAuswahlService(ViewModel.MaterialRepository, ViewModel.ManufacturerRepository, () => ViewModel.ProductData, ViewModel.ProductInformationSourceRepository, ViewModel.BauteilRepository);

            var selectedProduktFolge = ViewModel.SelectedProduktFolge;
            // The active id changes only if the picker returns true and a non-null id; otherwise
            // the current id is kept.
            if (produktAuswahlService.TryWähleProduktfolge(selectedProduktFolge.Bauteil.Id.ToString(), selectedProduktFolge.BauteilName, selectedProduktFolge.AktiveProduktFolgeId, selectedProduktFolge.GewerkId, out var gewählteProduktfolgenId) && gewählteProduktfolgenId != null)
            {
                ViewModel.SelectedProduktFolge.AktiveProduktFolgeId = gewählteProduktfolgenId;
            }
        }

        private void ProduktGridView_OnSearchPanelVisibilityChanged(object sender, Telerik.Windows.Controls.VisibilityChangedEventArgs e)
        {
            if (e.NewVisibility == Visibility.Visible) return;

            // The SearchText of the GridViewSearchPanel remains the last searched term. We have to reset it to an empty 
            // Needed for the search to work after closing and reopening the search panel
            ((System.Windows.Input.RoutedUICommand)GridViewSearchPanelCommands.ClearSearchValue).Execute(null, this.ChildrenOfType<GridViewSearchPanel>().FirstOrDefault());

            // ShowSearchPanel is set to true again each time the panel becomes hidden, after the
            // old term is cleared.
            ProduktGridView.ShowSearchPanel = true;

        }

        private void ProduktGridView_OnDataLoaded(object sender, System.EventArgs e)
        {
            if (!(sender is Telerik.Windows.Controls.RadGridView gridView)) return;

            var searchPanel = gridView.ChildrenOfType<GridViewSearchPanel>().FirstOrDefault();

            // Groups are expanded only while a search term is present, so matches can be seen;
            // with no search panel or an empty term, as after clearing, every group is collapsed.
            if (searchPanel != null && !string.IsNullOrEmpty(((SearchViewModel)searchPanel.DataContext).SearchText))
            {
                gridView.ExpandAllGroups();
            }
            else
            {
                gridView.CollapseAllGroups();
            }
        }
       
        private void ProduktGridView_OnMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The element actually hit, taken from OriginalSource, is passed on; it is null when
            // that source is not a FrameworkElement.
            ProduktGridView.HandleGroupHeaderExpanderClick(e.OriginalSource as System.Windows.FrameworkElement);
        }
    }
}
