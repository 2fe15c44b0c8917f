/*
 * Builds ComponentData records for pipe-network components by working out a datanorm link, a
 * nominal diameter and article short texts for each one and combining them with the component's
 * own identifiers. GetComponentData chooses where the link comes from by the kind of component:
 * components that carry a datanorm link, pipe segments through the supplied segment-to-pipe
 * mapping, and otherwise the designed article. The diameter comes from the mapped pipe for
 * segments. For other components it comes from product data: fitting nominal size, roof-drain
 * size, uniform connection diameters or branch connection. Derived extractors reuse the protected
 * repositories and helpers, and GetComponent can be overridden to return a more specific
 * Component.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extensions;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Material.Contracts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
  /// <summary>
  /// Abstract base for extractors; subclasses get the shared repositories through the protected
  /// constructor and may override GetComponent.
  /// </summary>
  public abstract class ComponentPropertiesExtractor
  {
    protected readonly IAuslegungsErgebnis AuslegungsErgebnis;
    protected readonly IReadOnlyAktiveProduktfolgenRepository AktiveProduktfolgenRepository;
    /// <summary>
    /// Material-Repository.
    /// </summary>
    /// <remarks>
    /// Wird benötigt, um DatanormLinks aus Dpni-Material abzurufen oder Artikel über einen DatanormLink zu suchen.
    /// </remarks>
    protected readonly IMaterialRepository DpniProductData;

    /// <summary>
    /// Material-Repository.
    /// </summary>
    protected readonly IMaterialRepository MaterialRepository;

    /// <summary>
    /// Technische Daten-Repository.
    /// </summary>
    protected readonly ITechnischeDatenRepository TechnischeDatenRepository;
    protected SectionAndFlowpathFactory SectionAndFlowpathFactory;
    private readonly IProductData _productData;
    /// <summary>
    /// Used by PickerValueToDisplayName to turn stored picker values into display names.
    /// </summary>
    protected readonly IGefiltertesPickerDataRepository GefiltertesPickerDataRepository;

    protected ComponentPropertiesExtractor(IAuslegungsErgebnis auslegungsErgebnis,
                                           ITechnischeDatenRepository technischeDatenRepository,
                                           IMaterialRepository materialRepository,
                                           IProductData productData,
                                           IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
                                           IGefiltertesPickerDataRepository gefiltertesPickerDataRepository)
    {
      AuslegungsErgebnis = auslegungsErgebnis;
      TechnischeDatenRepository = technischeDatenRepository;
      // DpniProductData and MaterialRepository are both assigned the same materialRepository
      // argument, so the two fields refer to one object.
      DpniProductData = materialRepository;
      _productData = productData;
      AktiveProduktfolgenRepository = aktiveProduktfolgenRepository;
      MaterialRepository = materialRepository;
      GefiltertesPickerDataRepository = gefiltertesPickerDataRepository;
    }

    public virtual Component GetComponent(IRohrnetzBauteil bauteil, IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping)
    {
      // The default implementation wraps the extracted data in a GenericComponent.
      return new GenericComponent(GetComponentData(bauteil, pipeSegment2RohrMapping));
    }

    public ComponentData GetComponentData(IRohrnetzBauteil rohrnetzBauteil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
    {
      // The datanorm-link interface is checked first, so a component implementing
      // IBauteilMitDatanormLink takes its link from its own manufacturer and article number even
      // if it is also a pipe segment.
      var product = rohrnetzBauteil as IBauteilMitDatanormLink;

      DatanormLink datanormLink = null;
      var productfolgeUndDatanormLink = string.Empty;
      if (product != null)
      {
        // Only this branch fills the product-line string; for every other component it stays
        // empty.
        productfolgeUndDatanormLink = product.GetProduktfolgeUndDatanormLink(MaterialRepository, _productData, AktiveProduktfolgenRepository).ToString();
        datanormLink = new DatanormLink(product.GetHersteller(), product.GetArtikelnummer());
      }
      else
      {
        if (rohrnetzBauteil is PipeSegment pipeSegement)
        {
          // A segment missing from the mapping leaves datanormLink null, so the article number and
          // manufacturer later become empty strings and no article texts are looked up.
          if(pipeSement2RohrMapping.TryGetValue(pipeSegement, out var rohr))
          {
            datanormLink = rohr.DatanormLink;
          }
        }
        else
        {
          datanormLink = rohrnetzBauteil.AusgelegterArtikel;
        }
      }

      // Nennweite
      int? nennweite = default;
      // Pipe segments get their diameter only from the mapped pipe; an unmapped segment ends up
      // with nennweite 0 in the result.
      var pipeSement = rohrnetzBauteil as PipeSegment;
      if (pipeSement != null)
      {
        if (pipeSement2RohrMapping.TryGetValue(pipeSement, out var rohr))
        {
          nennweite = rohr.Nennweite;
        }
      }
      else
      {
        var produkt = (rohrnetzBauteil as IBauteilMitProdukt)?.Produkt;

        if (produkt is IArmaturMitNennweite armatur)
        {
          nennweite = armatur.Nennweite;
        }
        else
        {
          var dachablauf = produkt as IDachablauf;
          // The roof-drain size string is tried first; if the product is not a roof drain or the
          // string does not parse, the diameter falls back to the connections, which only count
          // when they are all equal.
          nennweite = GetNennweite(dachablauf?.Nennmaß) ?? GetAnschlussNennweite(produkt as IProduktMitAnschlüssen);
        }

        if (nennweite is null && produkt is IVerzweigungsStück vzs)
        {
          // Last fallback for branch pieces; the cast truncates toward zero, so a minimum
          // connection diameter of 20.9 becomes 20.
          nennweite = (int)vzs.VerzweigungAnschlussTdVon.MinimalerVerbindungsdurchmesserInMillimeter;
        }
      }

      var bauteilname = string.Empty;
      var bauteilname1 = string.Empty;
      // The article is looked up only when a link was found; otherwise both name fields stay
      // empty.
      if (datanormLink != default)
      {
        var article = MaterialRepository.TryGetArticle(datanormLink.ToArticleLink());
        if (article != null)
        {
          // Null or empty short texts are normalised to string.Empty, so the name fields are never
          // null.
          bauteilname = !string.IsNullOrEmpty(article.ShortText1) ? article.ShortText1 : string.Empty;
          bauteilname1 = !string.IsNullOrEmpty(article.ShortText2) ? article.ShortText2 : string.Empty;
        }
      }

      // Missing values are replaced by "(Dbg)" placeholder strings, for example a null or empty
      // ObjectId gives the handle "<Bauteil-Handle (Dbg)>". BauteilId is passed twice: once with a
      // placeholder and once unchanged, which may be null. A missing diameter becomes 0.
      return new ComponentData(rohrnetzBauteil.AusgelegterArtikel != null ? rohrnetzBauteil.AusgelegterArtikel.ToString() : "<Ausgelegter Artikel (Dbg)>",
                               new ArticleNumber(datanormLink?.ArtikelId ?? ""),
                               new CadHandle(!string.IsNullOrEmpty(rohrnetzBauteil.ObjectId) ? rohrnetzBauteil.ObjectId : "<Bauteil-Handle (Dbg)>"),
                               !string.IsNullOrEmpty(rohrnetzBauteil.BauteilId) ? rohrnetzBauteil.BauteilId : "<Bauteilklasse (Dbg)>",
                               !string.IsNullOrEmpty(rohrnetzBauteil.BauteilSymbolId) ? rohrnetzBauteil.BauteilSymbolId : "<Bauteilsymbol (Dbg)>",
                               new ManufacturerId(datanormLink?.HerstellerId ?? ""),
                               bauteilname,
                               bauteilname1,
                               rohrnetzBauteil.BauteilId,
                               productfolgeUndDatanormLink,
                               nennweite ?? default,
                               rohrnetzBauteil.OKS);
    }

    /// <summary>
    /// Returns the nominal diameter of the connections of a product if all of them are equal.
    /// Returns null otherwise.
    /// </summary>
    private int? GetAnschlussNennweite(IProduktMitAnschlüssen produkt)
    {
      // A null product, or a null or empty connection list, yields null.
      if (produkt is null || produkt.Anschlüsse?.Any() != true)
      {
        return default;
      }

      var minValue = produkt.Anschlüsse.Min(a => a.MinimalerVerbindungsdurchmesserInMillimeter);
      var maxValue = produkt.Anschlüsse.Max(a => a.MinimalerVerbindungsdurchmesserInMillimeter);

      // Connections of 15 and 15 give 15, while 15 and 22 give null; an equal value is truncated
      // by the int cast.
      return maxValue - minValue == 0 ? (int)maxValue : default;
    }

    protected T GetValue<T>(T? nullable) where T : struct
    {
      // Behaves like GetValueOrDefault: null gives default(T), for example 0 for int.
      if (nullable.HasValue == false)
      {
        return default;
      }

      return nullable.Value;
    }

    private static int? GetNennweite(string dn)
    {
      if (dn == null)
      {
        return null;
      }

      // "DN100" gives 100. NumberStyles.Any accepts surrounding whitespace, so "DN 100" also gives
      // 100. "DN" alone or a non-numeric rest gives null. StartsWith(string) is case-sensitive, so
      // "dn100" gives null.
      const string stringToCompare = "DN";
      if (!dn.StartsWith(stringToCompare))
      {
        return default;
      }

      return int.TryParse(dn.Substring(stringToCompare.Length), NumberStyles.Any, CultureInfo.InvariantCulture, out var number)
               ? number
               : default(int?);
    }
    /// <summary>
    /// Returns the display name of the picker value, or the value itself if no record is found.
    /// </summary>
    protected string PickerValueToDisplayName(string pickerDataTypeId, string pickerValue)
    {
      // If no record matches the type and value, the raw picker value is returned unchanged.
      var pickerRecord = this.GefiltertesPickerDataRepository.TryGetRecord(pickerDataTypeId, pickerValue);
      if (pickerRecord != null)
      {
        return pickerRecord.DisplayName;
      }
      return pickerValue;
    }

    protected Teilstrecke TryGetTeilstreckeVonEinbauteil(Einbauteil einbauteil)
    {
      // Delegates directly to the design result; what comes back when the part lies on no section
      // is decided by GetTeilstrecke.
      return AuslegungsErgebnis.GetTeilstrecke(einbauteil);
    }

  }
}
