/*
 * Immutable record of a ThermoBox's manufacturer data. It holds the device count, heat exchanger
 * design, device type and plate count, the minimum footprint width and depth, and the nominal
 * width. It also holds Datanorm links for the unit and its built-in pump, primary and secondary
 * pressure-loss curves over volume flow, and a pump curve. Every value enters through the single
 * constructor and is exposed read-only, with no checks or calculations. The Hydraulik and
 * Thermodynamik aliases let the curve types name volume flow and pressure loss from their separate
 * namespaces.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Result;
using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;
using Thermodynamik = Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Material.Implementation
{
    /// <summary>
    ///     Enthält die benötigten Informationen vom Hersteller für die geometrische Berechnung (Maße), den Bezug sowie Kennlinien und die eingebaute Pumpe einer ThermoBox.
    /// </summary>
    internal class KtsThermoBoxData : IKtsThermoBoxData
    {
        /// <summary>
        /// The parameter order differs from the property order, so arguments must be matched by
        /// name. The ktsGeraeteTyp argument ends up in GeraeteTyp.
        /// </summary>
        public KtsThermoBoxData(int anzahlGeräte, KtsWärmetauscherAusführung wärmetauscherAusführung, KtsGeraeteTyp ktsGeraeteTyp, DatanormLink datanormLink, Länge minimaleAufstellflächenBreite, Länge minimaleAufstellflächenTiefe, int plattenanzahl, int nennweite, DatanormLink integriertePumpe, DatenReihe<Hydraulik.Volumenstrom,Thermodynamik.DruckVerlust> kennliniePrimär, DatenReihe<Hydraulik.Volumenstrom,Thermodynamik.DruckVerlust> kennlinieSekundär, KtsPumpenKennlinie pumpenKennlinie)
        {
            AnzahlGeräte = anzahlGeräte;
            WärmetauscherAusführung = wärmetauscherAusführung;
            GeraeteTyp = ktsGeraeteTyp;
            DatanormLink = datanormLink;
            MinimaleAufstellflächenBreite = minimaleAufstellflächenBreite;
            MinimaleAufstellflächenTiefe = minimaleAufstellflächenTiefe;
            Plattenanzahl = plattenanzahl;
            Nennweite = nennweite;
            IntegriertePumpe = integriertePumpe;
            KennliniePrimär = kennliniePrimär;
            KennlinieSekundär = kennlinieSekundär;
            Pumpenkennlinie = pumpenKennlinie;
        }

        public int AnzahlGeräte { get; }

        public DatanormLink DatanormLink { get; }
        /// <summary>
        /// Points to the pump built into the unit, separate from the unit's own DatanormLink.
        /// </summary>
        public DatanormLink IntegriertePumpe { get; }

        /// <summary>
        /// Pressure loss as a function of volume flow on the primary side. KennlinieSekundär holds
        /// the matching curve for the secondary side.
        /// </summary>
        public DatenReihe<Hydraulik.Volumenstrom, Thermodynamik.DruckVerlust> KennliniePrimär { get; }

        public Länge MinimaleAufstellflächenBreite { get; }

        public Länge MinimaleAufstellflächenTiefe { get; }

        public int Nennweite { get; }

        public int Plattenanzahl { get; }

        public KtsPumpenKennlinie Pumpenkennlinie { get; }
        public DatenReihe<Hydraulik.Volumenstrom, Thermodynamik.DruckVerlust> KennlinieSekundär { get; }
        public KtsWärmetauscherAusführung WärmetauscherAusführung { get; }

        public KtsGeraeteTyp GeraeteTyp { get; }
    }
}
