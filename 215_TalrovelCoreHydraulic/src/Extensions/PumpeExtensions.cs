using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Extensions
{
  /// <summary>
  /// Diese statische Klasse hat die Aufgabe, eine Pumpe richtig einzustellen, d.h. sie erhält ihren Volumenstrom und ihren
  /// Druckverlust. (Die Zuordnung wird hierbei erstmal nicht berücksichtigt).
  /// </summary>
  public static class PumpeExtensions
  {
    /// <summary>
    /// Writes the requested flow and pressure onto the pump first, because the operating point and
    /// network curve below are built from these stored values. With no level given, the product's
    /// MaxLevel is used.
    /// </summary>
    public static void StellePumpeEin(this Pumpe pumpe, Volumenstrom volumenstrom, DruckVerlust druckDifferenz, IPumpLevel level = null)
    {
      // die Betriebspunkte setzen

      pumpe.Volumenstrom = volumenstrom;
      pumpe.PumpenDruckdifferenz = druckDifferenz;

      // Produkt holen
      IPumpBase produktPumpe = pumpe.Produkt;

      // den Spezifikationsarbeitspunkt der Pumpe bestimmen
      var sollBetriebspunktPumpe = new BetriebsPunkt(pumpe.Volumenstrom.Value, pumpe.PumpenDruckdifferenz.Value);

      // die Rohrnetzkennlinie bestimmen
      RohrNetzKennlinie rohrNetzKennlinie = CreateRohrnetzKennlinie(pumpe, sollBetriebspunktPumpe);

      // prüfen ob geregelte Pumpe
      bool istGeregeltePumpe =
        produktPumpe.AvailablePumpOperatingModes == AvailablePumpOperatingModes.DeltaPConstant ||
        produktPumpe.AvailablePumpOperatingModes == AvailablePumpOperatingModes.Both;

      // jetzt die Pumpe einstellen
      pumpe.StellePumpeEin(level ?? produktPumpe.MaxLevel, istGeregeltePumpe, rohrNetzKennlinie);
    }

    /// <summary>
    /// Picks the operating point on the given level's curve and stores flow, level ID and pressure
    /// on the set pump product. The target point is read from the pump's current Volumenstrom and
    /// PumpenDruckdifferenz, so those must already be set.
    /// </summary>
    public static void StellePumpeEin(this Pumpe pumpe, IPumpLevel günstigstePumpeLevel, bool istGeregeltePumpe, RohrNetzKennlinie rohrNetzKennlinie)
    {
      var sollBetriebspunktPumpe = new BetriebsPunkt(pumpe.Volumenstrom.Value, pumpe.PumpenDruckdifferenz.Value);

      // max. verfügbare Druckdifferenz aus der günstigsten Pumpenkennlinie
      DruckVerlust pumpenDruckdifferenz = günstigstePumpeLevel.DataPoints.Max(dp => DruckVerlust.FromHeight(Länge.FromCm(dp.Förderhöhe)));

      // default setzen
      BetriebsPunkt anlagenBetriebspunktDerPumpe;

      // falls die Pumpenordentliche Funktion nicht gewährleistet ist -> 0-Fluss erreichen
      if (pumpenDruckdifferenz < sollBetriebspunktPumpe.DruckVerlust)
      {
        // The curve never reaches the required pressure, so flow is zero at the curve's highest
        // head.
        anlagenBetriebspunktDerPumpe = new BetriebsPunkt(Volumenstrom.Zero, pumpenDruckdifferenz);
      }
      else
      {
        // ermittle max volumenstrom aus der günstigsten Pumpenkennlinie
        var maxVolumenstrom = Volumenstrom.FromLtrProH(
          günstigstePumpeLevel.DataPoints.Max(v => v.Volumenstrom));

        // ist der Anlagenvolumenstrom größer als der max Pumpenvolumen in der aktuellen Pumpeneinstellung -> auf deren Punkt legen
        if (maxVolumenstrom < pumpe.Volumenstrom.Value)
        {
          // Demand exceeds the curve's largest flow, so the point is clamped to that flow and the
          // curve's pressure there.
          var anlagenPumpenDruckdifferenz = günstigstePumpeLevel.GetDruckVerlust(maxVolumenstrom);
          anlagenBetriebspunktDerPumpe = new BetriebsPunkt(maxVolumenstrom, anlagenPumpenDruckdifferenz);
        }
          // sonst den Betriebspunkt nach Rohrnetzkennlinie bestimmen
        else
        {
          // A TwoPoint or Pwm2 pump keeps the target point; any other pump gets the intersection
          // of its curve with the network curve, searched between zero flow and the curve's
          // largest flow.
          anlagenBetriebspunktDerPumpe = istGeregeltePumpe ?
            sollBetriebspunktPumpe :
            rohrNetzKennlinie.BerechneAnlagenBetriebspunkt(günstigstePumpeLevel.GetDruckVerlust, Volumenstrom.Zero, maxVolumenstrom);
        }
      }

      // Flow is stored in l/h and pressure in hPa.
      pumpe.Merkmale.EingestelltesPumpenProdukt.VolumenstromInLiterProH = anlagenBetriebspunktDerPumpe.Volumenstrom.InLtrProH;
      pumpe.Merkmale.EingestelltesPumpenProdukt.PumpLevelId = günstigstePumpeLevel.ID;
      pumpe.Merkmale.EingestelltesPumpenProdukt.DeltaP = anlagenBetriebspunktDerPumpe.DruckVerlust.InHPa;
    }

    /// <summary>
    /// The pump itself is not used; the curve depends only on the target point.
    /// </summary>
    public static RohrNetzKennlinie CreateRohrnetzKennlinie(this Pumpe pumpe, BetriebsPunkt sollBetriebspunktPumpe)
    {
      return new RohrNetzKennlinie(sollBetriebspunktPumpe);
    }
  }
}
