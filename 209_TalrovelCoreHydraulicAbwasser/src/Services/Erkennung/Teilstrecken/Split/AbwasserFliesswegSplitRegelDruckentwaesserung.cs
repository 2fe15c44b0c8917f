/*
 * Decides whether a pressure-drainage chain must start a new chain at the given component. It
 * starts from the same orientation-change test as the gravity rule and then applies at most one
 * correction. A short vertical chamfer leading into a purely vertical component suppresses the
 * split. A step from a horizontally offset component onto a purely vertical one forces a split,
 * and so does a long pipe segment after pipe segments. All length limits compare against
 * AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenLängeDruckentwässerung.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken.Split
{
  internal static class EinbauteileSplitBedingungDruckentwässerung
  {
    public static bool PrüfeObNeueKette(EinbauteilOrientierung einbauteilMitOrientierung, Einbauteil[] relevanteEinbauteile, IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung, StreckenOrientierungsTyp aktuellerKettenTyp, List<EinbauteilOrientierung> aktuelleListe)
    {
      // A split is wanted only when the chain type and the component's type are both determined
      // and differ, and the component is not a chamfer closing a section after a horizontal run.
      var latentSplitten = aktuellerKettenTyp != einbauteilMitOrientierung.Typ && einbauteilMitOrientierung.Typ != StreckenOrientierungsTyp.Unbestimmt && aktuellerKettenTyp != StreckenOrientierungsTyp.Unbestimmt && !einbauteilMitOrientierung.IstFaseAmEndeVonTeilstreckeNachHorizontalemAbschnitt(aktuellerKettenTyp, relevanteEinbauteile);
      // The branches exclude each other: the suppression only applies to a split already found,
      // and the forcing checks only run when there is none, so a forced split is never suppressed
      // again.
      if (latentSplitten && IstKurzeFaseVorReinVertikalemEinbauteil(einbauteilMitOrientierung, relevanteEinbauteile, einbauteileOrientierung))
        latentSplitten = false;
      else if(!latentSplitten && IstÜbergangAufReinVertikalesEinbauteil(aktuelleListe.LastOrDefault(), einbauteilMitOrientierung))
        latentSplitten = true;
      else if (!latentSplitten && IstLangesPipeSegmentNachPipeSegment(einbauteilMitOrientierung, aktuelleListe))
        latentSplitten = true;

      return latentSplitten;
    }

    private static bool IstLangesPipeSegmentNachPipeSegment(EinbauteilOrientierung einbauteilMitOrientierung, List<EinbauteilOrientierung> aktuelleListe)
    {
      // Both the new component and the last one in the chain must be pipe segments; an empty chain
      // gives null here and so returns false.
      if (!(einbauteilMitOrientierung.Einbauteil is PipeSegment))
        return false;
      if (!(aktuelleListe.LastOrDefault()?.Einbauteil is PipeSegment))
        return false;
      // The limits are inclusive: a segment exactly as long as the maximum chamfer length, in a
      // chain totalling at least that much, counts as long.
      if(einbauteilMitOrientierung.Länge < AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenLängeDruckentwässerung)
        return false;
      if (aktuelleListe.Sum(e => e.Länge) < AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenLängeDruckentwässerung)
        return false;

      return true;
    }

    /// <summary>
    /// Gibt zurück ob eine vertikale Fase am ebenfalls unter einem vertikalen Winkel liegenden
    /// Einbauteil endet.
    /// </summary>
    private static bool IstKurzeFaseVorReinVertikalemEinbauteil(EinbauteilOrientierung einbauteil, IEnumerable<Einbauteil> relevanteEinbauteile, IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung)
    {
      if (einbauteil.Typ != StreckenOrientierungsTyp.VertikalRunter && einbauteil.Typ != StreckenOrientierungsTyp.VertikalHoch)
        return false;
      if (einbauteil.Länge >= AbwasserTeilstreckenTypErmittlungsRegel.MaxFasenLängeDruckentwässerung)
        return false;
      var jeweiligesEinbauteilGefunden = false;

      // Walks relevanteEinbauteile in order to reach the component directly after this one. If
      // this one is last or absent, the result is false. The successor needs an entry in
      // einbauteileOrientierung, or the indexer throws KeyNotFoundException.
      foreach (var relevantesEinbauteil in relevanteEinbauteile)
      {
        if (relevantesEinbauteil == einbauteil.Einbauteil)
        {
          jeweiligesEinbauteilGefunden = true;
        }
        else if (jeweiligesEinbauteilGefunden)
        {
          var folgendesEinbauteil = einbauteileOrientierung[relevantesEinbauteil];
          return IstÜbergangAufReinVertikalesEinbauteil(einbauteil, folgendesEinbauteil);
        }
      }

      return false;
    }

    private static bool IstÜbergangAufReinVertikalesEinbauteil(EinbauteilOrientierung vorherigesEinbauteil, EinbauteilOrientierung aktuellesEinbauteil)
    {
      // A missing predecessor, as with an empty chain, is never a transition.
      if (vorherigesEinbauteil == null) return false;

      if (vorherigesEinbauteil.HorizontalerVersatz != Talrovel.Common.Domaintypes.Geometrie.Länge.Zero && aktuellesEinbauteil.HorizontalerVersatz == Talrovel.Common.Domaintypes.Geometrie.Länge.Zero
        && aktuellesEinbauteil.VertikalerVersatz != Talrovel.Common.Domaintypes.Geometrie.Länge.Zero)
        return true;

      return false;
    }
  }
}
