/*
 * Endpoint of the network that turns the pressure arriving at it into an outlet volume flow, using
 * its characteristic line of pressure and volume-flow points. The points are loaded once, on first
 * use, into a cached data series keyed by pressure. GetOutletVolumeFlow corrects each pressure for
 * the endpoint's geodetic height and sums the flow for each pressure. It then caps the total with
 * DmbVolumeFlow unless the caller asks to ignore it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.XmlSerialization;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;

namespace Talrovel.Lorrivan.Simulation.Network
{
  [DebuggerDisplay("{" + nameof(Description) + "}")]
  [Serializable]
  public class NetworkEndpoint : INetworkEndpoint
  {
    /// <summary>
    /// Not serialized, so it is null after deserialization and is rebuilt from CharacteristicLine
    /// on the next access.
    /// </summary>
    [NonSerialized]
    private DatenReihe<Druck, Volumenstrom> _datenreihe;

    public NetworkEndpoint(PartId id,
                           OutletCharacteristicLineCurvePoint[] characteristicLine,
                           EndpointType endpointType,
                           EndPointMedium endPointMedium,
                           Volumenstrom entnahmeVolumenstrom,
                           Länge geodätischeHöhe,
                           Volumenstrom? dmbVolumeFlow,
                           string description = null,
                           TimeSpan openingTime = default,
                           TimeSpan closingTime = default)
    {
      Id = id;
      CharacteristicLine = characteristicLine;
      EndpointType = endpointType;
      EndPointMedium = endPointMedium;
      EntnahmeVolumenstrom = entnahmeVolumenstrom;
      GeodätischeHöhe = geodätischeHöhe;
      DmbVolumeFlow = dmbVolumeFlow;
      Description = description;
      OpeningTime = openingTime;
      ClosingTime = closingTime;
    }

    public OutletCharacteristicLineCurvePoint[] CharacteristicLine { get; }
    public TimeSpan ClosingTime { get; }

    public string Description { get; }

    public Volumenstrom? DmbVolumeFlow { get; }

    public EndPointMedium EndPointMedium { get; }

    public EndpointType EndpointType { get; }

    public Volumenstrom EntnahmeVolumenstrom { get; }

    public Länge GeodätischeHöhe { get; }

    public PartId Id { get; }

    public TimeSpan OpeningTime { get; }

    /// <summary>
    /// Builds the series from CharacteristicLine once and reuses it afterwards, so later changes to
    /// the array's elements are not picked up.
    /// </summary>
    private DatenReihe<Druck, Volumenstrom> Datenreihe => _datenreihe ?? (_datenreihe = new DatenReihe<Druck, Volumenstrom>(CharacteristicLine.Select(p => new WertePaar<Druck, Volumenstrom>(p.Pressure, p.VolumeFlow)).ToArray()));

    public Volumenstrom GetOutletVolumeFlow(Druck[] pressures, bool ignoreDmb)
    {
      // Subtracts the pressure of the geodetic height from every pressure before the lookup, then
      // adds the flows in l/h; an empty array gives zero.
      var vol = Volumenstrom.FromLtrProH(pressures.Select(p => GetOutletVolumeFlowRaw(p - Druck.FromHeight(GeodätischeHöhe))).Sum(v => v.InLtrProH));

      // Math.Min only lowers the flow, for example a limit of 0.1 l/s and 0.3 l/s computed gives
      // 0.1 l/s, while a negative flow passes through unchanged.
      if (DmbVolumeFlow != null && !ignoreDmb)
      {
        return Volumenstrom.FromLtrProSek(Math.Min(DmbVolumeFlow.Value.InLtrProSek, vol.InLtrProSek));
      }

      return vol;
    }

    public override string ToString()
    {
      return string.Format("<{0}> {1}", Id, EndpointType);
    }

    /// <summary>
    /// The lookup is symmetric: the sign of the pressure becomes the sign of the flow.
    /// </summary>
    private Volumenstrom GetOutletVolumeFlowRaw(Druck pressure)
    {
      double sign = 1;

      // Mirrors negative pressures onto the curve and remembers the sign, so a reverse pressure
      // gives a reverse flow of the same size.
      if (pressure < Druck.Zero)
      {
        pressure = Druck.FromHPa(Math.Abs(pressure.InHPa));

        sign = -1;
      }

      // An infinite pressure yields zero flow rather than an infinite extrapolation.
      if (double.IsNegativeInfinity(pressure.InHPa) ||
          double.IsPositiveInfinity(pressure.InHPa))
      {
        return Volumenstrom.Zero;
      }

      // Above the last curve point the flow is extended linearly from the last two points, so the
      // characteristic line needs at least two points.
      if (pressure > Datenreihe.XMax)
      {
        var wertePaare = Datenreihe.WertePaare.ToArray();

        var wertePaar1 = wertePaare[wertePaare.Length - 2];
        var wertePaar2 = wertePaare[wertePaare.Length - 1];

        var steigung = (wertePaar2.Y - wertePaar1.Y).InLtrProH / (wertePaar2.X - wertePaar1.X).InHPa;

        // Example: points (100 hPa, 200 l/h) and (200 hPa, 300 l/h) give a slope of 1 l/h per hPa,
        // so 250 hPa gives 50 + 300 = 350 l/h, and -250 hPa gives -350 l/h.
        return Volumenstrom.FromLtrProH((((pressure - wertePaar2.X).InHPa * steigung) + wertePaar2.Y.InLtrProH) * sign);
      }

      // Within the curve's range, the series' own function supplies the value, and the remembered
      // sign is applied to it.
      return Datenreihe.ErzeugendeFunktion(pressure) * sign;
    }
  }
}
