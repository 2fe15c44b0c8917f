/*
 * Serves as the base for product selection dialogs that host a web browser control. The
 * constructor sets a wait cursor, which is cleared once by the first navigation-completed or close
 * call. Each web message is parsed into an event. A selection change reloads SelectedProduct, a
 * double click confirms it, and Escape cancels. Both outcomes go through CloseDialogAction.
 * UpdateProductViewModelAsync is shared with derived dialogs to fill a selection view model from
 * the product service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Talrovel.Common.BrowserControl.Models;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Common.BrowserControl.ralmeria;
using Talrovel.ralmeria.Export.Contracts;
using Talrovel.ralmeria.Export.Services;
using Talrovel.Revit.Ralmeria.Properties;
using Talrovel.Revit.Ralmeria.Services;

namespace Talrovel.Revit.Ralmeria.ViewModels
{
  public abstract class RalmeriaSelectionDialogViewModel
  {
    private bool _mustResetMouseCursor;

    public ICommand SelectProductCommand { get; }

    public RalmeriaProductSelectionViewModel SelectedProduct { get; set; } = new RalmeriaProductSelectionViewModel(Resources.NoProductSelected);

    protected RalmeriaSelectionDialogViewModel()
    {
      // Selecting closes the dialog with true, but only while the selected product is valid.
      SelectProductCommand = new DelegateCommand(() => CloseDialogAction?.Invoke(true), 
        () => SelectedProduct.IsValidProduct);
      Mouse.OverrideCursor = Cursors.Wait;
      _mustResetMouseCursor = true;
    }

    public Action<bool> CloseDialogAction { private get; set; }

    public async void OnWebMessageReceivedAsync(WebMessageReceivedEventArgs eventArgs)
    {
      var messageAsString = eventArgs.TryGetWebMessageAsString();

      var ralmeriaMessageId = default(RalmeriaMessageIdEnum);
      var ex = default(Exception);
      var eventArgObject = RalmeriaMessageConverter.TryReadFromString(messageAsString, out ralmeriaMessageId, out ex);

      if (eventArgObject is RalmeriaArticleSelectionChangedEventArgs articleSelectionArgs)
      {
        await UpdateProductViewModelAsync(SelectedProduct, 
          articleSelectionArgs.Manufacturer, 
          articleSelectionArgs.ArticleNumber, 
          articleSelectionArgs.AssortmentId, 
          articleSelectionArgs.Locale);

        // This makes WPF query CanExecute again, so the select command reflects the new product.
        CommandManager.InvalidateRequerySuggested();
      }
      else if (eventArgObject is RalmeriaDoubleClickEventArgs doubleClickEvent &&
               doubleClickEvent.ContextId == RalmeriaContextIdEnum.ProductinformationContext)
      {
        if (SelectedProduct.IsValidProduct)
          CloseDialogAction?.Invoke(true);
      }
      else if (eventArgObject is RalmeriaKeyEventEventArgs keyEvent &&
               (keyEvent.ContextId == RalmeriaContextIdEnum.ProductinformationContext || 
               keyEvent.ContextId == RalmeriaContextIdEnum.ProductassignmentContext ||
               keyEvent.ContextId == RalmeriaContextIdEnum.ProductassignmentFromSearchContext ||
               keyEvent.ContextId == RalmeriaContextIdEnum.StandardContext ||
               keyEvent.ContextId == RalmeriaContextIdEnum.StandardSearchContext) &&
               keyEvent.Key == "Escape")
      {
        CloseDialogAction?.Invoke(false);
      }
    }

    /// <summary>
    /// Clears the view model and links it to the product with quantity 1. It then fills the texts,
    /// document references and image from the first result.
    /// </summary>
    protected static async Task<bool> UpdateProductViewModelAsync(RalmeriaProductSelectionViewModel viewModel, string manufacturerId, 
      string articleNumber, string assortmentId, string locale)
    {
      viewModel.Clear();
      var productLink = new ProductLink(manufacturerId, articleNumber, 1);
      viewModel.ProductLink = productLink;

      // The language is the part before the first hyphen, so "de-DE" gives "de". A locale without
      // a hyphen is used whole.
      var lang = locale.Split('-').FirstOrDefault();
      var productDataService = new ProductDataService(lang);
      try
      {
        var productArray = productDataService.GetSortedProducts(new[] { viewModel.ProductLink },
          assortmentId, false, 
          "ralmeriaExport", "")
          .ToArray();

        var productData = productArray.FirstOrDefault();

        if (productData is not null)
        {
          viewModel.ShortText1 = productData.ShortText1 ?? "";
          viewModel.ShortText2 = productData.ShortText2 ?? "";
          viewModel.DocumentReferences = productData.DocumentReferences.ToArray();
        }

        // Image details are requested even when no product data was found.
        var productDetailsArray = await ProductDetailsProvider.Singleton.GetProductDetailsAsync(productArray);

        var productDetails = productDetailsArray.FirstOrDefault();
        viewModel.ProductImage = productDetails?.ProductImage;
      }
      catch (Exception)
      {
        // So the dialog will be shown even in off line scenario
      }
      // The method returns true in every case, including an empty result or a caught exception.
      return true;
    }

    public void OnNavigationCompleted(NavigationCompletedEventArgs navigationCompletedEventArgs)
    {
      ResetMouseCursor();
    }

    public void OnCloseDialog()
    {
      ResetMouseCursor();
    }

    private void ResetMouseCursor()
    {
      // The flag makes the reset run only once, however many navigations or closes follow.
      if (_mustResetMouseCursor)
      {
        _mustResetMouseCursor = false;
        Mouse.OverrideCursor = null;
      }
    }
  }
}
