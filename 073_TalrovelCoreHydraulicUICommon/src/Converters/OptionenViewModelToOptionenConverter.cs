/*
 * Maps option view models to immutable option records through three static Convert overloads, each
 * projecting every input item into a new array in input order.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Material.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Common.Converters
{
  // ReSharper disable once UnusedType.Global
  public class OptionenViewModelToOptionenConverter
  {
    public static SymbolToProduktfolgeMappingOptionen[] Convert(IEnumerable<SymbolToProduktfolgeMappingViewModel> aktiveProduktfolgen)
    {
      return aktiveProduktfolgen
        .Select(m =>
          new SymbolToProduktfolgeMappingOptionen(m.ProduktfolgeId, m.SymbolId))
        .ToArray();
    }

    /// <summary>
    /// DatanormLink is turned into an article link by the ToArticleLink extension; a null list
    /// makes Select throw ArgumentNullException.
    /// </summary>
    public static AusgeblendetesRohrOptionen[] Convert(List<AusgeblendetesRohrViewModel> ausgeblendeteRohre)
    {
      return ausgeblendeteRohre.Select(a =>
        new AusgeblendetesRohrOptionen(
          a.DatanormLink.ToArticleLink(),
          a.RohrFolgenGruppenId,
          a.RohrfolgeId)
      ).ToArray();
    }

    /// <summary>
    /// The argument order differs from AusgeblendetesRohrOptionen: group id and Rohrfolge id come
    /// before the link, followed by Gebogen.
    /// </summary>
    public static VerlegeArtOptionen[] Convert(List<VerlegeArtViewModel> verlegeArten)
    {
      return verlegeArten.Select(v => new VerlegeArtOptionen(
        v.RohrFolgenGruppenId,
        v.RohrfolgeId, 
        v.DatanormLink.ToArticleLink(), 
        v.Gebogen)).ToArray();
    }
  }
}
