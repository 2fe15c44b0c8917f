/*
 * Fills an options view model from immutable options: symbol-to-product-sequence mappings, laying
 * types and hidden pipes each become their own view model type. Entries go into the view model's
 * existing collections, which are not cleared here.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Material.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Common.Converters
{
  public static class OptionenToOptionenViewModelConverter
  {
    public static void ConvertRohrUndProduktOptions(OptionenViewModel optionenViewModel, Hydraulic.Contracts.Optionen.Immutable.Optionen opts)
    {
      // Only the two ids are carried over into each mapping view model.
      optionenViewModel.AktiveProduktFolgen.AddRange(opts.SymbolToProduktfolgeMappings.Select((s) =>
      {
        return new SymbolToProduktfolgeMappingViewModel() { ProduktfolgeId = s.ProduktfolgeId, SymbolId = s.SymbolId };

      }));

      optionenViewModel.VerlegeArten.AddRange(opts.VerlegeArten.Select((va) =>
      {
        // The article link is turned into a Datanorm link, and the bent flag is passed through
        // unchanged.
        return new ViewModels.VerlegeArtViewModel(va.RohrFolgenGruppenId, va.RohrfolgeId, va.ArticleLink.ToDatanormLink(), va.Gebogen);
      }));

      // Hidden pipes keep their sequence and group ids, and their article link is converted the
      // same way as for laying types.
      optionenViewModel.AusgeblendeteRohre.AddRange(opts.AusgeblendeteRohre.Select((ar) => new ViewModels.AusgeblendetesRohrViewModel()
      {
        DatanormLink = ar.ArticleLink.ToDatanormLink(),
        RohrfolgeId = ar.RohrfolgeId,
        RohrFolgenGruppenId = ar.RohrFolgenGruppenId
      }));
    }
  }
}
