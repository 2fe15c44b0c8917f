/*
 * Computes the pressure loss of a ring-line fitting from its VDI 3805 sheet 17 curve.
 * CreateKennlinie turns the J records into flow/pressure points sorted by flow.
 * BerechneDruckverlust reads that curve at the design flow, extrapolates linearly beyond the last
 * point and rejects negative results.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.Material.TechnicalData.Exceptions;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen
{
  public static class DruckverlustBerechnungFürRingleitungsArmaturen
  {
    private static DatenReihe CreateKennlinie(IEnumerable<TypspezifischeDatenJ> typDatenJ)
    {
      var result = new DatenReihe();
      // OrderBy is lazy, so Any, First and the loop each run the sort again over the input.
      var sortedTypDatenJ = typDatenJ.OrderBy(typDaten => typDaten.DurchflussImDurchgang);

      if (!sortedTypDatenJ.Any())
        return result;

      var first = sortedTypDatenJ.First();
      // A curve starting above zero flow gets the origin prepended, so flows below the first
      // measured point are still covered, anchored at zero loss.
      if (first.DurchflussImDurchgang.Value > 0)
      {
        result.Add(new WertePaar(0, 0));
      }
      
      foreach (var daten in sortedTypDatenJ)
      {
        result.Add(new WertePaar(daten.DurchflussImDurchgang!.Value, daten.DruckdifferenzImDurchgang!.Value));
      }

      return result;
    }
    
    public static DruckVerlust BerechneDruckverlust(IEnumerable<TypspezifischeDatenJ> typDatenJ, Volumenstrom auslegungsVolumenstrom)
    {
      var kennlinie = CreateKennlinie(typDatenJ);

      // Zero flow returns zero loss before the curve is consulted.
      if (auslegungsVolumenstrom.InLtrProH == 0.0)
        return DruckVerlust.Zero;

      DruckVerlust druckVerlust;
      
      if (auslegungsVolumenstrom.InLtrProH > kennlinie.XMax)
      {
        // Extrapolation ... lineare Funktion aus den letzten beiden Punkten bilden.
        var vdiPunktMitMaximalenVolumenStrom = kennlinie.WertePaare[kennlinie.WertePaare.Count - 1];
        var vdiPunktMitNächstkleinerenVolumenStrom = kennlinie.WertePaare[kennlinie.WertePaare.Count - 2];

        // This is the slope of the last segment, so at least two points are needed. For (100 l/h,
        // 20 hPa) and (200 l/h, 50 hPa) the slope is 0.3, so 250 l/h gives 0.3 × 50 + 50 = 65 hPa.
        var gradient = (vdiPunktMitMaximalenVolumenStrom.Y - vdiPunktMitNächstkleinerenVolumenStrom.Y) /
                       (vdiPunktMitMaximalenVolumenStrom.X - vdiPunktMitNächstkleinerenVolumenStrom.X);

        druckVerlust =
          DruckVerlust.FromHPa(
            (gradient * (auslegungsVolumenstrom.InLtrProH - kennlinie.XMax)) + vdiPunktMitMaximalenVolumenStrom.Y);
      }
      else
      {
        druckVerlust = DruckVerlust.FromHPa(kennlinie.ErzeugendeFunktion(auslegungsVolumenstrom.InLtrProH));
      }

      // The check covers both branches, for example a falling last segment extrapolated far
      // enough.
      if (druckVerlust < DruckVerlust.Zero)
        throw new DruckverlustBerechnungsException($"Für die Ringleitungsarmatur wurde ein negativer Druckverlust nach VDI-Kennlinie ermittelt. Bitte prüfen Sie die Kennlinie.");

      return druckVerlust;
    }
  }
}
