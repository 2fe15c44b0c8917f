/*
 * Collects the offers from the component's product series group, shows them in a modal
 * ProduktAuswahlDialog with the current choice preselected, and writes the confirmed offer back
 * through the two ref parameters. On every false return, whether there is no group, no offer or no
 * confirmation, those ref values stay as they came in.
 */
using System;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.ProduktZuweisung
{
  /// <summary>
  /// Lets the user choose a product for a component: the enabled products of all product series of
  /// the component's product series group (its symbol id), named by series and article text; with
  /// <c>hasTechnicalData</c> only products that have technical data of the component's product type.
  /// </summary>
  public class ProduktAuswahlService : IProduktAuswahlService
  {
    /// <summary>
    /// May be null; the offer names then fall back to the Datanorm link's string.
    /// </summary>
    private readonly IMaterialRepository _materialRepository;
    /// <summary>
    /// Called at the start of each TryWähleProdukt call, so each dialog reads the product data as
    /// it is then.
    /// </summary>
    private readonly Func<IProductData> _productData;

    public ProduktAuswahlService(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, Func<IProductData> productData,
      IProductInformationSourceRepository productInformationSourceRepository, IComponentRepository bauteilRepository)
    {
      _materialRepository = materialRepository;
      _productData = productData;
    }

    public bool TryWähleProdukt(string bauteilSymbolId, string displayName, Type productType, bool hasTechnicalData,
      ref DatanormLink selectedDatanormLink, ref string selectedProduktfolgeId)
    {
      var productData = _productData();
      var gruppe = productData.ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe(bauteilSymbolId);
      if (gruppe == null)
      {
        return false;
      }

      // Each name is the series name, a colon and either the article's short text or, when no
      // article is found, the link's string. The technical-data filter applies only when
      // hasTechnicalData is true and productType is not null.
      var angebote = gruppe.Produktfolgen
        .SelectMany(pf => pf.Produkte.Where(p => p.IsEnabled).Select(p => new Angebot(pf.Id, p.DatanormLink,
          pf.Name + ": " + (_materialRepository?.TryGetArticle(p.DatanormLink.ToArticleLink())?.ShortText1 ?? p.DatanormLink.ToString()))))
        .Where(a => !hasTechnicalData || productType == null || productData.TechnischeDatenRepository.GetProdukt(a.DatanormLink, productType) != null)
        .ToArray();
      if (!angebote.Any())
      {
        return false;
      }

      // The ref parameters are copied to locals because C# lambdas cannot capture ref parameters.
      var link = selectedDatanormLink;
      var folgeId = selectedProduktfolgeId;
      var dialog = new ProduktAuswahlDialog { Title = displayName, Owner = Application.Current?.MainWindow };
      dialog.ProdukteListBox.ItemsSource = angebote;
      // The series id counts only when one was passed in; if no offer matches, the list opens with
      // nothing selected.
      dialog.ProdukteListBox.SelectedItem = angebote.FirstOrDefault(a => Equals(a.DatanormLink, link) && (folgeId == null || a.ProduktfolgeId == folgeId));
      if (dialog.ShowDialog() != true)
      {
        return false;
      }

      // The list's items are all Angebot objects, so this cast holds for whatever item is
      // selected.
      var gewählt = (Angebot)dialog.ProdukteListBox.SelectedItem;
      selectedDatanormLink = gewählt.DatanormLink;
      selectedProduktfolgeId = gewählt.ProduktfolgeId;
      return true;
    }

    /// <summary>
    /// Keeps the series id and link of one offer so the chosen pair can be returned, plus the
    /// composed display name.
    /// </summary>
    private class Angebot
    {
      public Angebot(string produktfolgeId, DatanormLink datanormLink, string name)
      {
        ProduktfolgeId = produktfolgeId;
        DatanormLink = datanormLink;
        Name = name;
      }

      public string ProduktfolgeId { get; }
      public DatanormLink DatanormLink { get; }
      public string Name { get; }
    }
  }
}
