/*
 * Splits whole flow paths into typed wastewater flow paths and merges the results across all
 * inputs. A path made only of vacuum sections becomes one vacuum path. Other paths have their
 * sections sorted into pressure-drainage sections and the remaining gravity sections, giving one
 * path for each kind present. Inconsistent input raises InvalidFließwegException or its
 * section-specific variant.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
  public class AbwasserFließwegZerlegungsRegel
  {
    public IEnumerable<AbwassersystemFließweg> ZerlegeFließwege(IEnumerable<GesamtFließweg> fließwege)
    {
      // Keyed by FließwegId, so the first path produced for an id is kept and later ones with the
      // same id are dropped.
      var result = new Dictionary<string, AbwassersystemFließweg>();
      foreach (var gesamtFließweg in fließwege)
      {
        var abwasserfließwege = ZerlegeFließweg(gesamtFließweg).ToArray();
        foreach (var abwasserfließweg in abwasserfließwege)
        {
          if (result.ContainsKey(abwasserfließweg.FließwegId)) continue;
          result.Add(abwasserfließweg.FließwegId, abwasserfließweg);
        }
      }
      return result.Values;
    }

    private IEnumerable<AbwassersystemFließweg> ZerlegeFließweg(GesamtFließweg gesamtFließweg)
    {
      var teilstrecken = gesamtFließweg.Teilstrecken.ToArray();
      var vakuumTeilstrecken = teilstrecken.OfType<VakuumTeilstrecke>().ToArray();

      // A vacuum path may not contain other section kinds; any non-vacuum section throws.
      if (vakuumTeilstrecken.Any())
      {
        if(vakuumTeilstrecken.Length != teilstrecken.Length)
        {
          throw new InvalidFließwegException(gesamtFließweg, DitaText.Create_Deprecated("Interner Fehler: ungültige Teilstrecken in Vakuums-Fließweg", "MSG_UngueltigerVacFliessweg"));
        }
        return new[] { new VakuumFließweg(new GesamtFließweg(vakuumTeilstrecken)) };
      }

      var druckentwässerungsteilstrecken = teilstrecken.OfType<DruckentwässerungsTeilstrecke>().ToArray();
      var freispiegelteilstrecken = teilstrecken.Where(ts => !(ts is DruckentwässerungsTeilstrecke)).ToArray();
      // With no pressure-drainage sections, an empty path has nothing to return and throws.
      if (druckentwässerungsteilstrecken.Length == 0)
      {
        if (freispiegelteilstrecken.Length == 0)
        {
          throw new InvalidFließwegException(gesamtFließweg, DitaText.Create_Deprecated("Interner Fehler: ungültige Teilstrecken in Fließweg", "MSG_UngueltigerGesamtFliessweg"));
        }
        // Except removes repeated entries, so its count falls below the gravity count only when a
        // section occurs twice; for example, [A, B, A] gives 3 against 2, and the GroupBy below
        // reports A.
        var alleTeilstreckenInFreispiegelfließweg = teilstrecken.Except(druckentwässerungsteilstrecken).ToArray();
        if (freispiegelteilstrecken.Length != alleTeilstreckenInFreispiegelfließweg.Length)
        {
          var teilstreckeDieDoppeltIm = teilstrecken.GroupBy(ts => ts).Where(g => g.Count() > 1).FirstOrDefault()?.First();

          throw new InvalidFließwegUndTeilstreckeException(gesamtFließweg, teilstreckeDieDoppeltIm, DitaTextFactory.AW_UngueltigerFliesswegDoppelteTeilstrecke());
        }

        return new[] { new FreispiegelFließweg(new GesamtFließweg(freispiegelteilstrecken)) };
      }

      if (freispiegelteilstrecken.Length == 0)
      {
        return new[] { new DruckentwässerungsFließweg(new GesamtFließweg(druckentwässerungsteilstrecken)) };
      }

      // A mixed path yields two paths, the pressure-drainage one first, and each keeps its
      // sections in their original order.
      return new AbwassersystemFließweg[] { new DruckentwässerungsFließweg(new GesamtFließweg(druckentwässerungsteilstrecken)), new FreispiegelFließweg(new GesamtFließweg(freispiegelteilstrecken)) };
    }
  }
}
