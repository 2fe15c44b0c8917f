/*
 * Models an apartment transfer station with a circulation return, assembled from the base
 * station's cold-water segments, an internal heated-water apparatus, a heated-water outlet segment
 * and a series part for the return. The constructor wires these parts into four external
 * connections and two internal nodes. The nodes join cold water to the heating path, and heated
 * water to the outlet and the returning circulation. A product can only be set through the
 * matching product service, which calls SetProduktInternal to pass pressure-loss models, return
 * geometry and the pump product on to the parts. GetAnschlussPosition derives the positions of the
 * internal nodes from the positions of the outer connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<WohnungsÜbergabeStationMitZirkulationProduktErmittlungsService>))]
    [ComponentKind(componentTrade.SHK_TrinkwarmwasserversorgungAnlagen, componentKind.KesselKomplettStationMitZBD)]
    [ComponentKind(componentTrade.SHK_TrinkwarmwasserversorgungAnlagen, componentKind.Thermostatventile)]
    [ComponentKind(componentTrade.SHK_TrinkwarmwasserversorgungAnlagen, componentKind.Controle_und_Mishanlagen)]
    [ProduktWirdFürDimensionierungGebraucht]
    public class WohnungsÜbergabeStationMitZirkulation : WohnungsÜbergabeStation, IZirkulationsAnschlüsse, ITrinkwasserErwärmerMitZirkulation
    {
        /// <summary>
        /// Series part that holds the circulation pump, a check valve and the return apparatus.
        /// Pumpe, PwhcEinbauteil, Repräsentant and both return connections all read through it.
        /// </summary>
        public readonly WohnungsÜbergabeStationZirkulationsReihenBauteil PwhcReihenBauteil;

        #region Einbauteile

        /// <summary>
        /// Receives the pressure-loss model built from the product in SetProduktInternal.
        /// </summary>
        public ApparatAlsUnterBauteil InternesPwhSegment { get; }
        /// <summary>
        /// Its Anschluss2 is the external heated-water outlet, which is also used as the
        /// circulation supply connection.
        /// </summary>
        public WohnungsÜbergabeStationSegment PwhAusgang { get; }


        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

        public ApparatAlsUnterBauteil PwhcEinbauteil => PwhcReihenBauteil.PwhcEinbauteil;
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmerMitZirkulation.PwhcEingangsBauteil => PwhcEinbauteil;


        public Pumpe Pumpe => PwhcReihenBauteil.Pumpe;

        #region Implementation of IBauteilMitMerkmale<out WohnungsÜbergabeStationMitZirkulationMerkmale>


        /// <summary>
        /// The getter casts the base value, so it throws InvalidCastException if the base holds
        /// features of another type; a null base value comes back as null.
        /// </summary>
        public new WohnungsÜbergabeStationMitZirkulationMerkmale Merkmale
        {
            get => (WohnungsÜbergabeStationMitZirkulationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        IZirkulationsMerkmale IThermischeEnergieErzeugerMitZirkulation.Merkmale => Merkmale;

        IZirkulationsMerkmale ITrinkwasserErwärmerMitZirkulation.Merkmale => Merkmale;

        #endregion

        #endregion

        #region Repräsentanten

        /// <summary>
        /// Delegates to the series part, which in turn returns its return apparatus's
        /// representative.
        /// </summary>
        public override Einbauteil Repräsentant => PwhcReihenBauteil.Repräsentant;


        /// <summary>
        /// Builds a new three-element array on each call: cold-water outlet, internal heated-water
        /// apparatus and circulation series part.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten => new[]
        {
            ((Einbauteil)PwcAusgang).Repräsentant,
            ((Einbauteil)InternesPwhSegment).Repräsentant,
            ((Einbauteil)PwhcReihenBauteil).Repräsentant,
        };

        #endregion

        #region Ctor

        /// <summary>
        /// Merkmale and the parts must exist before Anschlüsse and InterneKnoten are built, because
        /// both read connections from these parts.
        /// </summary>
        public WohnungsÜbergabeStationMitZirkulation()
        {
            Merkmale = new WohnungsÜbergabeStationMitZirkulationMerkmale();
            InternesPwhSegment = new ApparatAlsUnterBauteil("PWH Apparat",
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Einlass, Medium = Medium.PWH, Name = "PWH_int1" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Auslass, Medium = Medium.PWH, Name = "PWH_int2" }))
            {
                Name = "Thermo-Pwh-Apparat"
            };

            PwhAusgang = new WohnungsÜbergabeStationSegment(this,
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Einlass, Medium = Medium.PWH, Name = "PWH_int3" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Auslass, Medium = Medium.PWH, Name = "PWH" })
            ) { Name = "Thermo-Pwh-Ausgang" };

            PwhcReihenBauteil = new WohnungsÜbergabeStationZirkulationsReihenBauteil() { Name = "Thermo-Pwhc-Reihe" };


            // These four are the station's external connections: cold-water inlet, cold-water
            // outlet, heated-water outlet and circulation return inlet.
            Anschlüsse = new AnschlussCollection(
                PwcEingang.Anschluss1,
                PwcAusgang.Anschluss2,
                PwhAusgang.Anschluss2,
                PwhcEingangsAnschluss);


            Einbauteile = new Einbauteil[]
            {
                PwcEingang,
                PwcAusgang,
                InternesPwhSegment,
                PwhAusgang,
                PwhcReihenBauteil
            };

            // GetAnschlussPosition looks these nodes up by index, so they must stay in this order.
            // twe1 splits incoming cold water between the cold-water outlet and the heating
            // apparatus. twe2 joins the apparatus outlet, the heated-water outlet and the internal
            // end of the return path.
            InterneKnoten = new INetworkNode[]
            {
                NetworkNode.CreateInternalNode("twe1", PwcEingang.Anschluss2, PwcAusgang.Anschluss1, InternesPwhSegment.Anschluss1),
                NetworkNode.CreateInternalNode("twe2", InternesPwhSegment.Anschluss2, PwhAusgang.Anschluss1, InternerPwhcAnschluss),
            };

        }

        #endregion

        #region Anschlüsse

        public override Anschluss PwhAusgangsAnschluss => PwhAusgang.Anschluss2;

        public Anschluss PwhcEingangsAnschluss => PwhcReihenBauteil.ExternerPwhcAnschluss;

        public Anschluss InternerPwhcAnschluss => PwhcReihenBauteil.InternerPwhcAnschluss;


        public Anschluss ZirkulationsVorlaufAnschluss => PwhAusgangsAnschluss;

        public Anschluss ZirkulationsRücklaufAnschluss => PwhcEingangsAnschluss;

        #endregion


        #region Implementation of IPipeNetworkComponentExtensions

        /// <summary>
        /// Always throws, so that the station and its pump are assigned together through the
        /// product service.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            throw new InvalidOperationException(
                $"Um das Produkt einer '{nameof(WohnungsÜbergabeStationMitZirkulation)}' zu setzen muss der '{nameof(WohnungsÜbergabeStationMitZirkulationProduktErmittlungsService)}' verwendet werden.");
        }

        #endregion

        /// <summary>
        /// base.SetProdukt runs first so that Produkt is current when the pressure-loss models are
        /// built. With a null product both models become null. If Merkmale has no Kv value, 1 m³/h
        /// is used. The cast throws if a non-null product is not an IWohnungsWasserStation. The
        /// pump product is assigned as given, null included.
        /// </summary>
        internal void SetProduktInternal(IProdukt produkt, IPhysicalPump pumpenProdukt)
        {
            base.SetProdukt(produkt);

            InternesPwhSegment.SetDruckverlustBerechnung(this.Produkt?.CreateDruckverlustBerechnung( this.Merkmale.KvWertTrinkwasser ?? KvWert.FromM3ProH(1d)));
            PwhcReihenBauteil.PwhcEinbauteil.SetDruckverlustBerechnung(this.Produkt?.CreateDruckverlustBerechnung(this.Merkmale.KvWertTrinkwasser ?? KvWert.FromM3ProH(1d)));
            PwhcEingangsAnschluss.GeometrieDaten = ((IWohnungsWasserStation) Produkt)?.PwhcEingang;
            PwhcReihenBauteil.Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pumpenProdukt;
        }


        /// <summary>
        /// Connections of the return series part take the position of its external return node. For
        /// twe1 the result takes X and Y from the cold-water inlet node and Z from the cold-water
        /// outlet node. For example, an inlet at (2, 5, 1) and an outlet at (3, 6, 4) give (2, 5,
        /// 4). twe2 is handled the same way with the heated-water outlet and the return inlet. If a
        /// needed node or position is missing, the result is null. Anything else falls through to
        /// the base.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // falls der Anschluss vom Pwhc-Reihenbauteil kommt
            if (PwhcReihenBauteil.IstAnschlussVonEinbauteil(anschluss))
                return PwhcReihenBauteil.ExternerPwhcAnschluss.Node?.Position;

            // ermittle die internen knoten
            var internerKnoten = InterneKnoten.ToArray();

            if (anschluss.Node == internerKnoten[0])
            {
                var anschlusspunktEingang = this.PwcEingangsAnschluss.Node;
                if (anschlusspunktEingang?.Position == null)
                    return null;

                var anschlusspunktAusgang = this.PwcAusgangsAnschluss.Node;
                if (anschlusspunktAusgang?.Position == null)
                    return null;

                return new Point3D(
                    this.PwcEingangsAnschluss.Node.Position.Value.X,
                    this.PwcEingangsAnschluss.Node.Position.Value.Y,
                    this.PwcAusgangsAnschluss.Node.Position.Value.Z);
            }

            if (anschluss.Node == internerKnoten[1])
            {
                var anschlusspunktAusgangPw = this.PwhAusgangsAnschluss.Node;
                if (anschlusspunktAusgangPw?.Position == null)
                    return null;

                var anschlusspunktEingangPwc = this.PwhcEingangsAnschluss.Node;
                if (anschlusspunktEingangPwc?.Position == null)
                    return null;

                return new Point3D(
                    this.PwhAusgangsAnschluss.Node.Position.Value.X,
                    this.PwhAusgangsAnschluss.Node.Position.Value.Y,
                    this.PwhcEingangsAnschluss.Node.Position.Value.Z);
            }

            return base.GetAnschlussPosition(anschluss);
        }

        #region Implementation of ITrinkwasserErwärmer

        #region Implementation of ICalculatedValuesBauteil

        /// <summary>
        /// Computed circulation values are stored in private fields only, reachable through the
        /// interface.
        /// </summary>
        Leistung? IThermischerErzeugerMitZirkulation.BerechneteLeistung
        {
            get => _berechneteZirkulationsLeistung;
            set => _berechneteZirkulationsLeistung = value;
        }


        Temperatur? IThermischerErzeugerMitZirkulation.BerechneteRücklaufTemperatur
        {
            get => _berechneteZirkulationsRücklaufTemperatur;
            set => _berechneteZirkulationsRücklaufTemperatur = value;
        }

        #endregion

        private Leistung? _berechneteZirkulationsLeistung;
        private Temperatur? _berechneteZirkulationsRücklaufTemperatur;

        #region Implementation of IThermischerErzeugerMitZirkulation

        public Temperatur ZirkulationsVorlaufTemperatur { get; set; }
        Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur => ZirkulationsVorlaufTemperatur;
        /// <summary>
        /// There is no separate return temperature, and both temperature limits are reported as
        /// Temperatur.Zero.
        /// </summary>
        Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur => null;
        Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler => Temperatur.Zero;
        Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung => Temperatur.Zero;

        #endregion

        #endregion

    }
}
