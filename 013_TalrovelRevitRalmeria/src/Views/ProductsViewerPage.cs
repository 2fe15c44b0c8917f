/*
 * The material pane: lists the ralmeria products of the active document, each with the quantity
 * its elements add up to (metres for pipes and insulation, pieces else), their texts and images.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talrovel.ralmeria.Export.Contracts;
using Talrovel.ralmeria.Export.Services;
using Talrovel.Revit.Ralmeria.Extensions;
using Talrovel.Revit.Ralmeria.Models;
using Talrovel.Revit.Ralmeria.RevitApiAbstractions;
using Talrovel.Revit.Ralmeria.Services;
using Talrovel.Revit.Ralmeria.ViewModels;

namespace Talrovel.Revit.Ralmeria.Views
{
    /// <summary>
    /// Registers itself with Revit under ViewId when constructed, and fills Products on Refresh.
    /// Refresh finds a document only after SetUiApplication has supplied the application.
    /// </summary>
    public class ProductsViewerPage : Page, IDisposable
    {
        /// <summary>
        /// The fixed id the pane is both created and shown under; CreateView and ShowView must
        /// receive the same value.
        /// </summary>
        public const string ViewId = "{2B0E9A52-6A47-4C59-9E0B-3D8B4E7F1C21}";

        private UIApplication _uiApplication;

        public ObservableCollection<ProductDataViewModel> Products { get; } = new ObservableCollection<ProductDataViewModel>();

        public ProductsViewerPage(UIControlledApplication application)
        {
            RevitApiAbstraction.CreateView(application, this, ViewId, Properties.Resources.MaterialPanelLabel);
            // The list box is bound to Products, so items that Refresh clears or adds appear
            // without further updates.
            Content = new ListBox { ItemsSource = Products };
        }

        public void SetUiApplication(UIApplication uiApplication)
        {
            _uiApplication = uiApplication;
            // Each call rereads the products, so showing the pane from the command reflects the
            // current document.
            Refresh();
        }

        public void Show(UIApplication application)
        {
            RevitApiAbstraction.ShowView(application, ViewId);
        }

        /// <summary>
        /// Reads the products of the active document again.
        /// </summary>
        public async void Refresh()
        {
            // Emptied first, so with no active document, or after a failure, the pane shows
            // nothing rather than the previous document's products. Because the method is async
            // void, callers cannot await it.
            Products.Clear();
            var document = _uiApplication?.ActiveUIDocument?.Document;
            if (document == null)
            {
                return;
            }

            var revitProducts = document.GetProducts();
            try
            {
                var products = new ProductDataService(RalmeriaApplication.ActiveDataLanguage)
                    .GetSortedProducts(revitProducts.Select(p => p.ProductLink), RalmeriaApplication.ActiveAssortmentId, false, "Revit", RevitApiAbstraction.RevitVersion)
                    .ToArray();
                // Each result is paired with the Revit product at the same index. This holds only
                // if the results keep the order of the links passed in. Null results are dropped
                // after pairing, not before, so the indexes stay aligned.
                var viewModels = products
                    .Select((product, i) => product == null ? null : new ProductDataViewModel(product, revitProducts[i]))
                    .Where(vm => vm != null)
                    .ToArray();
                // The details are matched to viewModels by index in the loop below, which runs
                // after the nulls were removed.
                var details = (await ProductDetailsProvider.Singleton.GetProductDetailsAsync(viewModels.Select(vm => vm.ProductData))).ToArray();
                for (var i = 0; i < viewModels.Length; i++)
                {
                    viewModels[i].UpdateDetails(details[i]);
                    Products.Add(viewModels[i]);
                }
            }
            catch (Exception)
            {
                // Off line the pane stays empty.
            }
        }

        public void Dispose()
        {
            Products.Clear();
            // Disposing the page also disposes the shared ProductDetailsProvider singleton.
            ProductDetailsProvider.DisposeSingleton();
        }
    }
}
