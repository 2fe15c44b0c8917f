/*
 * Computes the pressure loss of a non-return valve. CreateKennlinie builds a typed flow/pressure
 * curve from sheet 17 C records. BerechneDruckverlust reads that curve below its highest flow and
 * otherwise falls back to a Kv-based calculation, throwing on a negative result.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Material.TechnicalData.Exceptions;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen
{
  public static class DruckverlustBerechnungFürRückflussVerhindererNachVdi
  {
    public static DatenReihe<Volumenstrom, DruckVerlust> CreateKennlinie(IEnumerable<TypspezifischeDatenC> typDatenC)
    {
      // Massenstrom!.Value throws InvalidOperationException for a record without a flow as soon as
      // the sorted sequence is enumerated.
      var sortedTypDatenC = typDatenC.OrderBy(typDaten => typDaten.Massenstrom!.Value);

      if (!sortedTypDatenC.Any())
        return new DatenReihe<Volumenstrom, DruckVerlust>(new WertePaar<Volumenstrom, DruckVerlust>[0]);

      var wertePaare = new List<WertePaar<Volumenstrom, DruckVerlust>>();
      var first = sortedTypDatenC.First();
      // The origin is prepended only when the smallest flow is above zero.
      if (first.Massenstrom!.Value > 0)
      {
        wertePaare.Add(new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.Zero, DruckVerlust.Zero));
      }
      
      foreach (var daten in sortedTypDatenC)
      {
        // Massenstrom is taken as a volume flow in l/h and Differenzdruck as hPa.
        wertePaare.Add(new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProH(daten.Massenstrom!.Value), DruckVerlust.FromHPa(daten.Differenzdruck!.Value)));
      }

      var result = new DatenReihe<Volumenstrom, DruckVerlust>(wertePaare);
      return result;
    }

    public static DruckVerlust BerechneDruckverlust(IEnumerable<TypspezifischeDatenC> typDatenC, Volumenstrom auslegungsVolumenstrom, System.Func<KvWert> getkvWert)
    {
      var kennlinie = CreateKennlinie(typDatenC);

      // The comparison is strict, so a flow equal to the highest curve point already uses the Kv
      // value; getkvWert is invoked only on that branch.
      var druckVerlust = auslegungsVolumenstrom < kennlinie.XMax 
        ? kennlinie.ErzeugendeFunktion(auslegungsVolumenstrom) 
        : HydraulicCalculator.BerechneDruckverlust(getkvWert(),auslegungsVolumenstrom);
      
      if (druckVerlust < DruckVerlust.Zero)
        throw new DruckverlustBerechnungsException($"Für den Rückflussverhinderer wurde ein negativer Druckverlust nach VDI-Kennlinie ermittelt. Bitte prüfen Sie die Kennlinie.");

      return druckVerlust;
    }
  }
}
