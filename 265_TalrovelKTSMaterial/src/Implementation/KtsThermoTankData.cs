/*
 * Immutable record of a ThermoTank's manufacturer data for dimensioning and ordering. It holds the
 * Datanorm link and an optional pressure stage, plus the maximum flow velocities for draw-off,
 * circulation and recharge. It also holds the connection inner diameter, total and bottom volumes,
 * cylinder height, diameter, overall height and tilt dimension. Finally it holds the distance from
 * the lowest connection to the lower weld seam and a set of Kv values. The constructor copies each
 * argument into a get-only property without checks.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts;

namespace Talrovel.KTS.Material.Implementation
{
    /// <summary>
    ///     Enthält die benötigten Informationen vom Hersteller für die geometrische Berechnung (Maße) und den Bezug eines ThermoTanks.
    /// </summary>
    internal class KtsThermoTankData : IKtsThermoTankData
    {
        /// <summary>
        /// Several of the fourteen parameters share a type, such as Länge or
        /// StrömungsGeschwindigkeit, so swapped arguments still compile. Keep callers matched to
        /// this order by name.
        /// </summary>
        public KtsThermoTankData(int? druckStufe, DatanormLink datanormLink, StrömungsGeschwindigkeit maximaleStrömungsGeschwindigkeitZapfung, StrömungsGeschwindigkeit maximaleStrömungsGeschwindigkeitZirkulation, StrömungsGeschwindigkeit maximaleStrömungsGeschwindigkeitNachladung, Länge anschlussDurchmesserInnen, Volumen tankVolumen, Volumen tankbodenVolumen, Länge zylinderHöhe, Durchmesser durchmesser, KvWert[] kvWerte, Länge bauhöheH, Länge kippMass, Länge abstandUntersterAnschlussZuUntererSchweissnaht)
        {
            DruckStufe = druckStufe;
            DatanormLink = datanormLink;
            MaximaleStrömungsGeschwindigkeitZapfung = maximaleStrömungsGeschwindigkeitZapfung;
            MaximaleStrömungsGeschwindigkeitZirkulation = maximaleStrömungsGeschwindigkeitZirkulation;
            MaximaleStrömungsGeschwindigkeitNachladung = maximaleStrömungsGeschwindigkeitNachladung;
            AnschlussDurchmesserInnen = anschlussDurchmesserInnen;
            TankVolumen = tankVolumen;
            TankbodenVolumen = tankbodenVolumen;
            ZylinderHöhe = zylinderHöhe;
            Durchmesser = durchmesser;
            KvWerte = kvWerte;
            BauhöheH = bauhöheH;
            KippMass = kippMass;
            AbstandUntersterAnschlussZuUntererSchweissnaht = abstandUntersterAnschlussZuUntererSchweissnaht;
        }

        public Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; }

        public Länge AnschlussDurchmesserInnen { get; }

        public Länge BauhöheH { get; }

        public DatanormLink DatanormLink { get; }

        /// <summary>
        /// Nullable, so a tank without a pressure stage carries null here.
        /// </summary>
        public int? DruckStufe { get; }

        public Durchmesser Durchmesser { get; }

        public Länge KippMass { get; }

        /// <summary>
        /// The array reference is stored as passed, so later changes the caller makes to its
        /// elements are visible here. Only the property itself cannot be reassigned.
        /// </summary>
        public KvWert[] KvWerte { get; }

        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung { get; }

        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung { get; }

        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation { get; }

        /// <summary>
        /// Volume of the tank bottom, kept separately from the total TankVolumen.
        /// </summary>
        public Volumen TankbodenVolumen { get; }

        public Volumen TankVolumen { get; }

        public Länge ZylinderHöhe { get; }
    }
}
