using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Utils.FacetedSearch.UI
{
    /// <summary>
    /// Shows the facets of <see cref="FacetedSearch"/>, each with its values to choose from, over the items of
    /// <see cref="ItemsSource"/>; <see cref="FilteredItems"/> are the items that pass the chosen values.
    /// </summary>
    public partial class FacetedSearchViewer : UserControl
    {
        private IEnumerable shownItems;

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource),
            typeof(IEnumerable), typeof(FacetedSearchViewer), new PropertyMetadata(null, OnItemsSourceChanged));

        private static readonly DependencyPropertyKey FilteredItemsPropertyKey = DependencyProperty.RegisterReadOnly(nameof(FilteredItems),
            typeof(IEnumerable), typeof(FacetedSearchViewer), new PropertyMetadata(new object[0]));

        public static readonly DependencyProperty FilteredItemsProperty = FilteredItemsPropertyKey.DependencyProperty;

        public FacetedSearchViewer()
        {
            InitializeComponent();
            FacetedSearch.FilterChanged += FacetedSearch_FilterChanged;
            FacetsControl.ItemsSource = FacetedSearch.Facets;
        }

        public FacetedSearch FacetedSearch { get; } = new FacetedSearch();

        /// <summary>The facets of the search: a dialog clears them before it adds those of its view model.</summary>
        public FacetedSearch Facets => FacetedSearch;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public IEnumerable FilteredItems => (IEnumerable)GetValue(FilteredItemsProperty);

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FacetedSearchViewer)d).FacetedSearch.Items = (IEnumerable)e.NewValue;
        }

        /// <summary>New items give the facets new values: the facet list is then drawn anew.</summary>
        private void FacetedSearch_FilterChanged(object sender, EventArgs e)
        {
            SetValue(FilteredItemsPropertyKey, FacetedSearch.FilteredItems);
            if (FacetedSearch.Items != shownItems)
            {
                Refresh();
            }
        }

        private void Refresh()
        {
            shownItems = FacetedSearch.Items;
            FacetsControl.ItemsSource = null;
            FacetsControl.ItemsSource = FacetedSearch.Facets;
        }

        private void ResetButton_OnClick(object sender, RoutedEventArgs e)
        {
            FacetedSearch.Reset();
            Refresh();
        }
    }
}
