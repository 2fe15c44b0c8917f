/*
 * Backs the dialog for assigning a product to one Revit element. The constructor builds the search
 * page address from the application's client-info search URL, fixed paging and filter parameters,
 * and the active assortment id. InitAssignedProductAsync reads the element's stored product and
 * fills AssignedProduct through the base class's shared product lookup.
 */
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Talrovel.Revit.Ralmeria.Extensions;
using Talrovel.Revit.Ralmeria.Properties;

namespace Talrovel.Revit.Ralmeria.ViewModels
{
  public class ProductAssignmentDialogViewModel : RalmeriaSelectionDialogViewModel
  {
    private readonly Element _element;

    public string RalmeriaSearchUrl { get; set; }

    public RalmeriaProductSelectionViewModel AssignedProduct { get; set; } = new RalmeriaProductSelectionViewModel(Resources.NoProductAssigned);

    public ProductAssignmentDialogViewModel(Element element)
    {
      _element = element;
      
      var productSearchUrl = RalmeriaApplication.RalmeriaSearchWithClientInfo;

      const string searchUrlModifyer = "&pg=1&ps=10&tosa=1&sm=1&si=";
      const string otherInUrl = "&IsValid=1&IsLanguageSupported=1";
      // The assortment id sits between the two constant blocks, after "si=", so it becomes that
      // parameter's value.
      RalmeriaSearchUrl = $"{productSearchUrl}{searchUrlModifyer}{RalmeriaApplication.ActiveAssortmentId}{otherInUrl}";
    }

    public async Task<bool> InitAssignedProductAsync()
    {
      // The && short-circuits: an element without product info returns false with no lookup.
      // Otherwise the base lookup's result is returned, and that lookup returns true even when it
      // fails.
      return _element.TryGetProductInfo(out var manufacturerId, out var productId, out var valid) &&
             await UpdateProductViewModelAsync(AssignedProduct, manufacturerId, productId, 
               RalmeriaApplication.ActiveAssortmentId, 
               RalmeriaApplication.ActiveDataLanguage);
    }
  }
}
