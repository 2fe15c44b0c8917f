/*
 * Lists the catalogue products of one chosen sheet through a faceted search viewer, publishes the
 * selected product, signals drags and starts background loading of product details. A change to
 * Products or SelectedPage runs RefreshView. RefreshView selects the sheet's search configuration,
 * filters Products by sheet number and hands them to the viewer. It then asks
 * ProductDetailsUpdater to load details for the records the viewer lists, cancelling any earlier
 * load. The loader delegate comes from the GetProductDetailsAsync property and is forwarded to the
 * updater.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Vdi3805.Editor.UI.Controls.Properties;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;
using Talrovel.Vdi3805.Editor.UI.Controls.Services;
using System.IO;
using System.Globalization;

namespace Talrovel.Vdi3805.Editor.UI.Controls
{
    /// <summary>
    /// Interaction logic for Vdi3805ProductSelector.xaml
    /// </summary>
    public partial class Vdi3805ProductSelector : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Does the background detail loading; its loader delegate is supplied through
        /// GetProductDetailsAsync.
        /// </summary>
        internal ProductDetailsUpdater ProductDetailsUpdater { get; } = new ProductDetailsUpdater();

        /// <summary>
        /// Token source of the latest detail update; each RefreshView cancels it and replaces it.
        /// </summary>
        private CancellationTokenSource _currentTokenSource;

        /// <summary>
        /// Where the left button last went down over the list; it is the origin for the drag
        /// threshold.
        /// </summary>
        private Point _lastMouseDown;

        public Vdi3805ProductSelector()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the FacetedSearchViewer it configures is
            // created there.
            LoadConfiguration();

            Vdi3805Pages = new List<Vdi3805PageItem>
            {
                new Vdi3805PageItem(17, Properties.Resources.Vdi3805ProductSelector_Sanitärarmaturen),
                new Vdi3805PageItem(2, Properties.Resources.Vdi3805ProductSelector_Heizungsarmaturen),
            };

            // Sets the field rather than the property, so RefreshView does not run here; the first
            // page (17) is the default.
            _selectedPage = Vdi3805Pages.First();

            // An empty property name tells WPF bindings that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        private void LoadConfiguration()
        {
            var path = Path.GetDirectoryName(GetType().Assembly.Location);
            var filename = "FacetedSearch.xml";

            // For a German UI, the file in the "de" folder beside the assembly is preferred to the
            // common one; if neither exists, no configuration is loaded.
            var fileLocalized = Path.Combine(path, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,filename);
            var fileCommon = Path.Combine(path, filename);

            var file = fileCommon;
            if (File.Exists(fileLocalized))
            {
                file = fileLocalized;
            }

            if (File.Exists(file))
            {
                FacetedSearchViewer.FacetedSearch.LoadFromFile(file);
            }
        }

        public IEnumerable<Vdi3805PageItem> Vdi3805Pages { get; }

        private Vdi3805PageItem _selectedPage;
        public Vdi3805PageItem SelectedPage
        {
            get => _selectedPage;
            set
            {
                _selectedPage = value;
                RefreshView();
            }
        }

        /// <summary>
        /// Pairs a sheet number with the name shown in the page combo box.
        /// </summary>
        public class Vdi3805PageItem
        {
            public Vdi3805PageItem(int page, string displayname)
            {
                Page = page;
                DisplayName = displayname;
            }

            public int Page { get; }
            public string DisplayName { get; }
        }

        #region Products

        public static readonly DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(IEnumerable), typeof(Vdi3805ProductSelector),
            new FrameworkPropertyMetadata(null, ProductsChanged));

        public static void ProductsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Vdi3805ProductSelector)d).RefreshView();
        }

        protected async void RefreshView()
        {
            // Cleared first, so the viewer shows nothing when Products is null.
            FacetedSearchViewer.ItemsSource = null;
            if (Products == null)
            {
                return;
            }


            // Configurations are keyed by the sheet number as text, e.g. "17".
            FacetedSearchViewer.FacetedSearch.SelectConfiguration(SelectedPage.Page.ToString());
            // Keeps only IProduct items whose sheet number matches the page; other items are
            // skipped.
            var filteredProducts = Products.OfType<IProduct>().Where(p => p.GetBlattNummer() == SelectedPage.Page).ToArray();

            FacetedSearchViewer.ItemsSource = filteredProducts;

            // Updates the detail-information
            if (!ProductDetailsUpdater.CanShowDetails)
            {
                return;
            }

            CancellationTokenSource newTokenSource = new CancellationTokenSource();

            // Cancelling the previous source and storing the new one under the lock lets a
            // still-running earlier update stop once a newer refresh begins.
            lock (this)
            {
                //Cancels the delayer if there is one
                _currentTokenSource?.Cancel();

                //The new CancellationTokenSource is saved to the variable
                _currentTokenSource = newTokenSource;
            }

            // Read back from the viewer, so details load only for the records it currently lists.
            var filteredVdiElements = FacetedSearchViewer.FilteredItems.OfType<Vdi3805Record>().ToArray();
            await ProductDetailsUpdater.UpdateProductDetailsAsync(filteredVdiElements, 30, newTokenSource);
        }

        public IEnumerable Products
        {
            get => (IEnumerable)GetValue(ProductsProperty);
            set => SetValue(ProductsProperty, value);
        }

        #endregion

        #region SelectedProduct

        /// <summary>
        /// Binds two-way by default, so a binding on SelectedProduct receives the list's selection
        /// without setting Mode.
        /// </summary>
        public static readonly DependencyProperty SelectedProductProperty = DependencyProperty.Register("SelectedProduct", typeof(Vdi3805Record), typeof(Vdi3805ProductSelector),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public Vdi3805Record SelectedProduct
        {
            get => (Vdi3805Record)GetValue(SelectedProductProperty);
            set => SetValue(SelectedProductProperty, value);
        }
        #endregion

        /// <summary>
        /// Raised on every mouse move beyond the threshold while the left button is held over a
        /// product, so it can fire more than once per press.
        /// </summary>
        public event EventHandler<VdiRecordEventArgs> BeginDragVdiRecord;

        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The first selected record, or null when the selection is empty or holds no
            // Vdi3805Record.
            SelectedProduct = LbProducts.SelectedItems.OfType<Vdi3805Record>().FirstOrDefault();
        }

        private void LbProducts_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left press sets the drag origin.
            if(e.ChangedButton != MouseButton.Left)
            {
                return;
            }

            _lastMouseDown = e.GetPosition(LbProducts);
        }

        private void LbProducts_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point currentPosition = e.GetPosition(LbProducts);

                // A move of more than 10 units on either axis from the press point counts as a
                // drag. For example, a press at (5,5) fires at (16,5) but not at (14,14).
                if (Math.Abs(currentPosition.X - _lastMouseDown.X) > 10.0 ||
                    Math.Abs(currentPosition.Y - _lastMouseDown.Y) > 10.0)
                {
                    // Only a TextBlock under the pointer is accepted; its DataContext carries the
                    // item's record.
                    var textBlock = LbProducts.InputHitTest(e.GetPosition(LbProducts)) as TextBlock;
                    if (textBlock == null)
                    {
                        return;
                    }

                    var productRecord = textBlock.DataContext as Vdi3805Record;
                    if (productRecord != null)
                    {
                        BeginDragVdiRecord?.Invoke(this, new VdiRecordEventArgs(productRecord));
                    }
                }
            }
        }

        # region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        public static readonly DependencyProperty GetProductDetailsAsyncProperty =
            DependencyProperty.Register("GetProductDetailsAsync", typeof(GetProductDetailsDelegate), typeof(Vdi3805ProductSelector),
                new PropertyMetadata(OnChangedGetProductDetailsCallback));

        /// <summary>
        /// Forwards each newly set loader, including null, to ProductDetailsUpdater.
        /// </summary>
        private static void OnChangedGetProductDetailsCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            ((Vdi3805ProductSelector)dependencyObject).ProductDetailsUpdater.GetProductDetailsAsync = (GetProductDetailsDelegate)args.NewValue;
        }

        public GetProductDetailsDelegate GetProductDetailsAsync
        {
            get => (GetProductDetailsDelegate)GetValue(GetProductDetailsAsyncProperty);
            set => SetValue(GetProductDetailsAsyncProperty, value);
        }

    }
}
