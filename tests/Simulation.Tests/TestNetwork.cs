using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network;

namespace Simulation.Tests
{
    /// <summary>
    /// A small drinking-water network: a supply S at 4 bar feeds node N through 10 m DN 20
    /// ("A", its water at 10 degC as the supply's, the rooms at 25 degC); from N, 5 m DN 15 lead to each of the outlets E1 ("B") and E2 ("C").
    /// </summary>
    internal static class TestNetwork
    {
        public static readonly Map EmptyMap = new Map(new Section[0], new Flowpath[0], new Flowpath[0], new Component[0], new CirculationSystem[0]);

        public static NetworkPipe Pipe(double lengthInM, double daInMm, int dn) =>
            new NetworkPipe(Länge.FromMeter(lengthInM), Durchmesser.FromMilliMeter(daInMm), Länge.FromMilliMeter(1), dn,
                Länge.Zero, Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.04), Wärmeleitfähigkeit.FromWattProMeterUndKelvin(380), Länge.FromMilliMeter(0.0015));

        public static NetworkEndpoint Outlet(string id, EndpointType type = EndpointType.OutletFitting) =>
            new NetworkEndpoint(new PartId(id),
                new[] { new OutletCharacteristicLineCurvePoint(Druck.Zero, Volumenstrom.Zero), new OutletCharacteristicLineCurvePoint(Druck.FromHPa(1000), Volumenstrom.FromLtrProSek(0.3)) },
                type, EndPointMedium.PWC, Volumenstrom.FromLtrProSek(0.15), Länge.Zero, null);

        /// <summary>A section in a 25 degC room holding water of 25 degC, or of the given temperature.</summary>
        public static NetworkSection Section(string id, string from, string to, NetworkPipe pipe, double waterInGradC = 25) =>
            new NetworkSection(new PartId(id), new PartId(from), new PartId(to), pipe, new NetworkPart[0],
                Temperatur.FromGradC(25), Temperatur.FromGradC(waterInGradC));

        public static NetworkRoot Create(EndpointType outletType = EndpointType.OutletFitting) =>
            new NetworkRoot(new NetworkStartpoint(new PartId("S"), Druck.FromBar(4)),
                new[] { Outlet("E1", outletType), Outlet("E2", outletType) },
                new[]
                {
                    Section("A", "S", "N", Pipe(10, 22, 20), 10),
                    Section("B", "N", "E1", Pipe(5, 16, 15)),
                    Section("C", "N", "E2", Pipe(5, 16, 15)),
                });
    }
}
