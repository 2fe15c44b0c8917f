/*
 * Code-behind for a faceted search dialog that takes its facets from the view model in DataContext
 * and reports filter results back to it. Each DataContext change replaces the viewer's facets. The
 * first change also subscribes to the search's FilterChanged event, whose handler forwards the
 * filtered items to the view model.
 */
using System;
using System.Linq;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FacetedSearch
{
    /// <summary>
    /// Interaktionslogik für FacetedSearchDialog.xaml
    /// </summary>
    public partial class FacetedSearchDialog : TalrovelDialog
    {
        /// <summary>
        /// Guards the FilterChanged subscription so that repeated DataContext changes attach the
        /// handler only once.
        /// </summary>
        private bool _initialized;

        public FacetedSearchDialog()
        {
            InitializeComponent();
        }

        private FacetedSearchDialogViewModel FacetedSearchDialogViewModel => DataContext as FacetedSearchDialogViewModel;

        private void FacetedSearch_FilterChanged(object sender, EventArgs e)
        {
            // A null at any point in the chain yields an empty sequence, so the view model
            // receives a sequence rather than null.
            FacetedSearchDialogViewModel?.OnFilterChanged(FacetedSearchViewer?.FacetedSearch?.FilteredItems?.Cast<object>() ?? Enumerable.Empty<object>());
        }

        private void TeilstreckenSearchDialog_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Clearing first drops the previous view model's facets even when the new DataContext
            // supplies none.
            FacetedSearchViewer.Facets.Clear();
            var facets = FacetedSearchDialogViewModel?.Facets;
            if (facets != null)
            {
                FacetedSearchViewer.FacetedSearch.AddFacetRange(facets);
            }

            if (!_initialized)
            {
                _initialized = true;
                FacetedSearchViewer.FacetedSearch.FilterChanged += FacetedSearch_FilterChanged;
            }
        }
    }
}
