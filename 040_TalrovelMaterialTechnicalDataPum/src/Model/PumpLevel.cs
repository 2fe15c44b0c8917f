/*
 * Holds one pump level as an ordered list of curve points and answers piecewise-linear lookups on
 * it. GetFörderhöhe and GetLeistungsAufnahme find the first segment whose flow range contains the
 * query and interpolate head or power there. GetVolumenstrom does the inverse search on head. A
 * query outside all segments, or on a list with fewer than two points, yields 0. GetDruckVerlust
 * turns the head from GetFörderhöhe into a pressure-loss value.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
  /// <summary>
  /// Ein <see cref="PumpLevel"/>, besteht aus einer Förderhöhe, einem Volumenstrom und gibt die
  /// Leistungsaufnahme an. Pumpen können auf verschiedenen Leveln arbeiten, es gibt aber ein sog. Rating-Level.
  /// </summary>
  [Serializable]
  public class PumpLevel : IPumpLevel
  {
    public string ID { get; set; }

    /// <summary>
    /// The explicit interface member exposes the same internal list, so code holding an IPumpLevel
    /// can add or remove points.
    /// </summary>
    List<IPumpCurveItem> IPumpLevel.DataPoints => DataPoints;

    public double MaxVolumenstrom { get; set; }

    public double MinVolumenstrom { get; set; }

    internal List<IPumpCurveItem> DataPoints { get; } = new List<IPumpCurveItem>();

    public override string ToString()
    {
      return ID ?? "";
    }

    /// <summary>
    /// Liefert zu einem definierten Volumenstrom die Förderhöhe
    /// </summary>
    /// <returns>Förderhöhe</returns>
    public double GetFörderhöhe(double volumenstrom)
    {
      var i = 0;
      // The segment test matches only when the points run in rising flow order; the scan stops at
      // the first match, so a flow on a shared boundary uses the left segment.
      for (i = 0; i < DataPoints.Count - 1; i++)
      {
        if (volumenstrom >= DataPoints[i].Volumenstrom
            && volumenstrom <= DataPoints[i + 1].Volumenstrom)
          break;
      }

      // i reaches Count-1 only when no segment matched, which includes the case of fewer than two
      // points.
      if (i >= DataPoints.Count - 1)
        return 0.0;

      double neigung = (DataPoints[i + 1].Förderhöhe - DataPoints[i].Förderhöhe)
        / (DataPoints[i + 1].Volumenstrom - DataPoints[i].Volumenstrom);

      // Example: with points at flow 10 head 5 and flow 20 head 3, a flow of 15 gives slope -0.2
      // and head 5+5*(-0.2)=4.
      double res = (volumenstrom - DataPoints[i].Volumenstrom) * neigung + DataPoints[i].Förderhöhe;
      return res;
    }

    /// <summary>
    /// Liefert zu einem definierten Volumenstrom die Leitungsaufnahme
    /// </summary>
    /// <returns>Leitungsaufnahme in kW</returns>
    public double GetLeistungsAufnahme(double volumenstrom)
    {
      int i;
      for (i = 0; i < DataPoints.Count - 1; i++)
      {
        if (volumenstrom >= DataPoints[i].Volumenstrom
            && volumenstrom <= DataPoints[i + 1].Volumenstrom)
          break;
      }

      // As in GetFörderhöhe, a flow outside every segment gives 0 power instead of an extrapolated
      // value.
      if (i >= DataPoints.Count - 1)
        return 0.0;

      double neigung = (DataPoints[i + 1].Leistungsaufnahme - DataPoints[i].Leistungsaufnahme)
        / (DataPoints[i + 1].Volumenstrom - DataPoints[i].Volumenstrom);

      double res = (volumenstrom - DataPoints[i].Volumenstrom) * neigung + DataPoints[i].Leistungsaufnahme;
      return res;
    }

    public double GetVolumenstrom(double förderhöhe)
    {
      int i;
      for (i = 0; i < DataPoints.Count - 1; i++)
      {
        double minF = DataPoints[i].Förderhöhe;
        double maxF = DataPoints[i + 1].Förderhöhe;

        // The bounds are swapped so the range test works whether head falls or rises along the
        // segment, which lets falling pump curves be searched by head.
        if (maxF < minF)
        {
          double tmp = minF;
          minF = maxF;
          maxF = tmp;
        }

        if (förderhöhe >= minF && förderhöhe <= maxF)
          break;
      }

      if (i >= DataPoints.Count - 1)
        return 0.0;

      // A flat segment has no single matching flow, so the left point's flow is returned instead
      // of dividing by zero.
      if (DataPoints[i + 1].Förderhöhe == DataPoints[i].Förderhöhe)
        return DataPoints[i].Volumenstrom;

      double neigung = (DataPoints[i + 1].Volumenstrom - DataPoints[i].Volumenstrom)
        / (DataPoints[i + 1].Förderhöhe - DataPoints[i].Förderhöhe);

      double res = (förderhöhe - DataPoints[i].Förderhöhe) * neigung + DataPoints[i].Volumenstrom;
      return res;
    }

    public DruckVerlust GetDruckVerlust(Volumenstrom volumenstrom)
    {
      // The flow is converted to litres per hour before the lookup and the head is read as
      // centimetres, so the result matches the curve only when its points are held in those units.
      double förderhöheCm = GetFörderhöhe(volumenstrom.InLtrProH);
      DruckVerlust res = DruckVerlust.FromHeight(Länge.FromCm(förderhöheCm));
      return res;
    }
  }
}
