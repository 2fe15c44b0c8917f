/*
 * Looks up the DatanormLink fittings of one ProduktfolgenGruppe for a given manufacturer id and
 * caches them per manufacturer. The group's symbol id is fixed at construction.
 * GetExtensionArmaturAdapters checks the dictionary first. Only on a miss does it call
 * BestimmeExtensionArmaturAdapters, which walks every Produktfolge of the group, takes its ordered
 * links and filters them by manufacturer. The cache is never cleared, so later repository changes
 * are not seen for a manufacturer that was already looked up.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Services.Auslegung;

public class ExtensionArmaturAdapterErmittlungsService : IExtensionArmaturAdapterErmittlungsService
{
    /// <summary>
    /// Public symbol ids that callers can pass as symbolId, each selecting one ProduktfolgenGruppe.
    /// </summary>
    public const string TwSymbolId = "TW-ANSCHLUSSVERSCHRAUBUNGEN";
    public const string HzSymbolId = "HZ-ANSCHLUSSVERSCHRAUBUNGEN";
    public const string AwSymbolId = "AW-ANSCHLUSSVERSCHRAUBUNGEN";

    private const string TelviroHerstellerId = "telviro";

    /// <summary>
    /// Keyed by manufacturer id; each array is built once and the same instance is returned on
    /// every later call for that key.
    /// </summary>
    private readonly Dictionary<string, DatanormLink[]> _extensionAdapterDictionary = new();
    private readonly IProductData _productData;
    private readonly string _symbolId;

    public ExtensionArmaturAdapterErmittlungsService(IProductData productData, string symbolId)
    {
        _productData = productData;
        _symbolId = symbolId;
    }

    public IEnumerable<DatanormLink> GetExtensionArmaturAdapters(string herstellerId)
    {
        if (_extensionAdapterDictionary.TryGetValue(herstellerId, out var twPressVerschraubungen))
            return twPressVerschraubungen;

        twPressVerschraubungen = BestimmeExtensionArmaturAdapters(herstellerId);
        // Add cannot meet a duplicate key because TryGetValue just missed; a null herstellerId
        // would already have thrown in TryGetValue.
        _extensionAdapterDictionary.Add(herstellerId, twPressVerschraubungen);

        return twPressVerschraubungen;
    }

    /// <summary>
    /// ToArray materializes the query so the cached value is not re-evaluated against the
    /// repository.
    /// </summary>
    private DatanormLink[] BestimmeExtensionArmaturAdapters(string herstellerId)
    {
        // Matches the requested manufacturer or "neutral" entries; a "neutral" request also
        // accepts telviro fittings.
        return _productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(_symbolId).Produktfolgen
                           .SelectMany(produktfolge => produktfolge.CreateOrderedDatanormLinks()
                                                                   .Where(formstück =>
                                                                              formstück.HerstellerId == herstellerId
                                                                           || formstück.HerstellerId == "neutral"
                                                                           || (herstellerId == "neutral"
                                                                            && formstück.HerstellerId
                                                                                == TelviroHerstellerId))).ToArray();
    }
}
