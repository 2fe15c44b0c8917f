using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Hydraulics
{
  public static class HydraulicCalculator
  {
    public static DruckVerlust BerechneDruckverlust(Volumenstrom volumenstrom, Volumenstrom referenzVolumenstrom, Druck referenzDruckverlust)
    {
      var volume = volumenstrom.InM3ProSec;
      var refVolume = referenzVolumenstrom.InM3ProSec;
      var druckVerlust = DruckVerlust.FromPa(
        referenzDruckverlust.InPa *
        (volume * volume) /
        (refVolume * refVolume));

      return druckVerlust;
    }

    public static DruckVerlust BerechneDruckverlust(ZetaWert zetaWert, StrömungsGeschwindigkeit strömungsGeschwindigkeit, Dichte dichte)
    {
      var druckVerlust = DruckVerlust.FromPa(zetaWert.Value * (dichte.InKgProM3 * strömungsGeschwindigkeit.InMeterProSec * strömungsGeschwindigkeit.InMeterProSec) / 2.0);
      return druckVerlust;
    }

    public static DruckVerlust BerechneDruckverlust(KvWert kvWert, Volumenstrom volumenstrom)
    {
      var druckVerlust = DruckVerlust.FromBar(Math.Pow(volumenstrom.InM3ProH / kvWert.InM3ProH, 2.0));

      return druckVerlust;
    }

    /// <summary>
    /// Berechnet den Kv-Wert des Ventils anhand des Auslegungsvolumenstrom und des dabei entstehenden Druckverlustes am Ventil.
    /// </summary>
    public static KvWert BerechneKvWert(DruckVerlust druckverlust, Volumenstrom auslegungsVolumenstrom)
    {
      var kvWert = new KvWert(
        auslegungsVolumenstrom.InM3ProH / Math.Sqrt(druckverlust.InBar));

      return kvWert;
    }


    /// <summary>
    /// Zeta-Wert nach VDI2173 (Druckverlust in Rohrleitungen - Eine Arbeitshilfe für die Praxis), Gleichung 4.15 oder Gleichung 4.13 (mit Umrechnungsformel für d in D).
    /// </summary>
    public static ZetaWert BerechneZetaWert(KvWert kvWert, Durchmesser innenDurchmesser)
    {
      var zeta = new ZetaWert(Math.Pow(innenDurchmesser.InMilliMeter, 4) / (626.3 * Math.Pow(kvWert.InM3ProH, 2)));

      return zeta;
    }

    /// <summary>
    /// Kv-Wert nach VDI2173 (Druckverlust in Rohrleitungen - Eine Arbeitshilfe für die Praxis), Gleichung 4.15 oder Gleichung 4.13 (mit Umrechnungsformel für d in D).
    /// </summary>
    public static KvWert BerechneKvWert(ZetaWert zetaWert, Durchmesser innenDurchmesser)
    {
      var kvWert = KvWert.FromM3ProH(Math.Sqrt(
        Math.Pow(innenDurchmesser.InMilliMeter, 4) / (626.3 * zetaWert.Value)));

      return kvWert;
    }


    public static KvWert BerechneKvWertReihenschaltung(params KvWert[] kvWerte)
    {
      var gesamtKvWert = KvWert.FromM3ProH(1 / Math.Sqrt(kvWerte.Sum(kvWert => 1 / (kvWert.InM3ProH * kvWert.InM3ProH))));

      return gesamtKvWert;
    }

    public static KvWert BerechneKvWertDrosselFürReihenschaltung(KvWert kvWertSoll, KvWert kvWertIst)
    {
      var kvWert = KvWert.FromM3ProH(1 / Math.Sqrt(1 / (kvWertSoll.InM3ProH * kvWertSoll.InM3ProH) - 1 / (kvWertIst.InM3ProH * kvWertIst.InM3ProH)));

      return kvWert;
    }


    /// <summary>
    /// Calculates the Kv-Value of a Valve based on the maximum Pump Head Pressure, the desired Volume Stream, and a Design Valve Authority.
    /// </summary>
    /// <param name="ventilAutorität">Design Valve Authority</param>
    /// <param name="pumpenDruck">Maximum Pump Head Pressure</param>
    /// <param name="volumenstrom">Target Volume Stream for Valve</param>
    public static KvWert BerechneKvWertFürVentilAutorität(Verhältnis ventilAutorität, DruckVerlust pumpenDruck, Volumenstrom volumenstrom)
    {
      var druckverlust = pumpenDruck * ventilAutorität.Value;
      var kvWert = BerechneKvWert(druckverlust, volumenstrom);
      return kvWert;
    }

    public static Volumenstrom BerechneVolumenstrom(DruckVerlust druckVerlust, Func<Volumenstrom, DruckVerlust> getDruckVerlust)
    {
      var volumenstromMin = Volumenstrom.Zero;
      var volumenstromMax = Volumenstrom.FromLtrProSek(100);

      var p = getDruckVerlust(volumenstromMax);
      if (p == DruckVerlust.Zero || double.IsPositiveInfinity(p.InSiBasisEinheiten))
        return Volumenstrom.Zero;

      while (getDruckVerlust(volumenstromMax) < druckVerlust)
      {
        volumenstromMax *= 2;
      }

      const double binarySearchRelativeTolleranz = 1e-3;
      Volumenstrom volumenstromMid;
      do
      {
        volumenstromMid = (volumenstromMin + volumenstromMax) / 2;
        var druckVerlustMid = getDruckVerlust(volumenstromMid);
        if (druckVerlustMid < druckVerlust)
          volumenstromMin = volumenstromMid;
        else
          volumenstromMax = volumenstromMid;
      } while ((volumenstromMax - volumenstromMin) / volumenstromMax > binarySearchRelativeTolleranz);

      return volumenstromMid;
    }
  }
}
