/*
 * Builds the choice lists for room usage, climate, drinking water and equipment from one
 * repository, each holding only its own entry type sorted by name and led by that type's Empty
 * entry. The lists are built once in the constructor and stored as arrays, so later repository
 * changes do not show up in them.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
  public class RaumbuchTabCtrlViewModel
  {
    public RaumanforderungsRepository AnforderungsRepository { get; }
    public IEnumerable<Nutzung> NutzungstypCollection { get; }
    public IEnumerable<KlimaAnforderung> KlimaAnforderungen { get; }
    public IEnumerable<TrinkwasserAnforderung> TrinkwasserAnforderungen { get; }
    public IEnumerable<RaumAusstattung> RaumAusstattungen { get; }

    public RaumbuchTabCtrlViewModel(RaumanforderungsRepository anforderungsRepository)
    {
      AnforderungsRepository = anforderungsRepository;
      // Filtering by type lets one repository serve all four lists; ToArray fixes the contents at
      // construction.
      NutzungstypCollection =
        new[] { Nutzung.Empty }.Concat(anforderungsRepository.OfType<Nutzung>().OrderBy(nt => nt.Name)).ToArray();

      KlimaAnforderungen =
        new[] { KlimaAnforderung.Empty }.Concat(anforderungsRepository.OfType<KlimaAnforderung>().OrderBy(nt => nt.Name)).ToArray();

      TrinkwasserAnforderungen =
        new[] { TrinkwasserAnforderung.Empty }.Concat(anforderungsRepository.OfType<TrinkwasserAnforderung>().OrderBy(nt => nt.Name)).ToArray();

      RaumAusstattungen =
        new[] { RaumAusstattung.Empty }.Concat(anforderungsRepository.OfType<RaumAusstattung>().OrderBy(nt => nt.Name)).ToArray();
    }
  }
}
