/*
 * Extends the station with hot-water circulation. An internal PWH apparatus, a new PWH outlet
 * segment and a series component for the PWHC return are added. The base constructor runs first;
 * this constructor then replaces Merkmale, the connector collection, the sub-part list and the
 * internal nodes. Node "twe1" joins the inlet, the PWC outlet and the internal apparatus. Node
 * "twe2" joins the apparatus, the PWH outlet and the series component's internal PWHC connector.
 * The public SetProdukt always throws, so products come in through SetProduktInternal, which also
 * sets the pump product. Calculated circulation values are only stored here.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    /// <summary>
    /// The product service named in the attribute is the same one that the SetProdukt exception
    /// points callers to.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<ThermoStationMitZirkulationProduktErmittlungsService>))]
    [ComponentKind(componentTrade.Hydraulic, (componentKind)166)]
    [ComponentKind(componentTrade.Hydraulic, (componentKind)167)]
    [ProduktWirdFürDimensionierungGebraucht]
    public class ThermoStationMitZirkulation
        : ThermoStation,
            IZirkulationsAnschlüsse,
            ITrinkwasserErwärmerMitZirkulation,
            IThermischeEnergieErzeugerMitZirkulation
    {
        /// <summary>
        ///     Reihen-Bauteil mit: externem PWHC-Eingangsanschluss und innerem PWHC-Ausgangsanschluss. Entspricht der PWHC-Seite
        ///     der WWS.
        /// </summary>
        public readonly ThermoStationZirkulationsReihenBauteil PwhcReihenBauteil;

        /// <summary>
        ///     Gibt das interne PWH-Segment der WWS an. Also das Segment welches zwischen PWC-Anschluss und PWH-Bauteil liegt.
        /// </summary>
        public ApparatAlsUnterBauteil InternesPwhSegment { get; }

        /// <summary>
        ///     Gibt den PWH-Ausgang der Station an. Also das Verbindungsstück zwischen internem PWH-Apparat und externen PWH
        ///     -Ausgangsanschluss.
        /// </summary>
        public new ThermoStationSegment PwhAusgang { get; }

        /// <inheritdoc />
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

        /// <summary>
        ///     Bauteil welches die Durchfluss- und Druckverlustberechnung für den ständigen PWHC-Fluss berechnet.
        /// </summary>
        public ApparatAlsUnterBauteil PwhcEinbauteil => PwhcReihenBauteil.PwhcEinbauteil;

        /// <inheritdoc/>
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmerMitZirkulation.PwhcEingangsBauteil => PwhcEinbauteil;

        /// <summary>
        /// The pump belongs to the series component; this property only passes it through.
        /// </summary>
        public Pumpe Pumpe => PwhcReihenBauteil.Pumpe;

        #region Merkmale

        public new ThermoStationMitZirkulationMerkmale Merkmale
        {
            get => (ThermoStationMitZirkulationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// Both circulation interfaces return the same typed Merkmale object.
        /// </summary>
        IZirkulationsMerkmale IThermischeEnergieErzeugerMitZirkulation.Merkmale => Merkmale;

        IZirkulationsMerkmale ITrinkwasserErwärmerMitZirkulation.Merkmale => Merkmale;

        #endregion

        #region Basis

        /// <summary>
        /// The representative is moved from the PWH outlet to the series component.
        /// </summary>
        public override Einbauteil Repräsentant => PwhcReihenBauteil.Repräsentant;

        /// <summary>
        /// The base PWH outlet is not in this list; the internal apparatus and the series component
        /// appear instead.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten =>
            new[]
            {
                PwcAusgang.Repräsentant,
                InternesPwhSegment.Repräsentant,
                PwhcReihenBauteil.Repräsentant
            };

        #endregion

        #region Konstruktoren

        public ThermoStationMitZirkulation()
        {
            // This replaces the ThermoStationMerkmale that the base constructor assigned a moment
            // earlier.
            Merkmale = new ThermoStationMitZirkulationMerkmale();

            var internerPwhApparat = new ApparatAlsUnterBauteil("PWH Apparat",
                new ZweiVerbundeneAnschlüsse<Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss>(
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Technikanschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasserwarm,
                        Name = "PWH_int1"
                    },
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.InternerAnschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasserwarm,
                        Name = "PWH_int2"
                    }))
            {
                Name = "Thermo-Pwh-Apparat"
            };
            InternesPwhSegment = internerPwhApparat;

            // Hides the base PwhAusgang, which the base constructor still created. That object
            // keeps existing but is left out of the connectors, sub-parts and nodes assigned
            // below.
            var pwhAusgang = new ThermoStationSegment(this,
                new ZweiVerbundeneAnschlüsse<Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss>(
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Technikanschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasserwarm,
                        Name = "PWH_int3"
                    },
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.InternerAnschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasserwarm,
                        Name = "PWH"
                    }))
            {
                Name = "Thermo-Pwh-Ausgang"
            };
            PwhAusgang = pwhAusgang;

            // Must be created before the connector collection and the nodes, because
            // PwhcEingangsAnschluss and InternerPwhcAnschluss read from this field; while it is
            // null they throw NullReferenceException.
            PwhcReihenBauteil = new ThermoStationZirkulationsReihenBauteil()
            {
                Name = "Thermo-Pwhc-Reihe"
            };

            // Overwrites the base collection with four outward connectors; the fourth is the PWHC
            // return inlet.
            Anschlüsse = new AnschlussCollection(
                PwcEingang.Anschluss1,
                PwcAusgang.Anschluss2,
                PwhAusgang.Anschluss2,
                PwhcEingangsAnschluss
            );

            // Five sub-parts; the hidden base PWH outlet is deliberately absent.
            Einbauteile = new Einbauteil[]
            {
                PwcEingang,
                PwcAusgang,
                InternesPwhSegment,
                PwhAusgang,
                PwhcReihenBauteil
            };

            // The order matters, because GetAnschlussPosition treats index 0 as "twe1" and index 1
            // as "twe2".
            InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode("twe1", PwcEingang.Anschluss2, PwcAusgang.Anschluss1, InternesPwhSegment.Anschluss1),
                NetworkNode.CreateInternalNode("twe2", InternesPwhSegment.Anschluss2, PwhAusgang.Anschluss1, InternerPwhcAnschluss)
            };
        }

        #endregion

        #region Public

        /// <summary>
        /// Overriding this makes base members such as SetProdukt and ZirkulationsVorlaufAnschluss
        /// use the new outlet segment's connector.
        /// </summary>
        public override Anschluss PwhAusgangsAnschluss => PwhAusgang.Anschluss2;

        /// <summary>
        ///     Gibt den Eingang des ständigen PWH-Flusses (PWHC) an.
        /// </summary>
        public Anschluss PwhcEingangsAnschluss => PwhcReihenBauteil.ExternerPwhcAnschluss;

        /// <summary>
        ///     Gibt den internen Anschluss der Station an. Für die ständige PWH-Zirkulation ist dies der letzte Knoten
        ///     bevor sie wieder in die Station einfließt.
        /// </summary>
        public Anschluss InternerPwhcAnschluss => PwhcReihenBauteil.InternerPwhcAnschluss;

        /// <summary>
        ///     Gibt den Vorlaufanschluss für die ständige PWH-Zirkulation an.
        /// </summary>
        public Anschluss ZirkulationsVorlaufAnschluss => PwhAusgangsAnschluss;

        /// <summary>
        ///     Gibt den Rücklaufanschluss für die ständige PWH-Zirkulation an.
        /// </summary>
        public Anschluss ZirkulationsRücklaufAnschluss => PwhcEingangsAnschluss;

        #region Überschreiben

        /// <summary>
        /// Always throws, whatever the argument, so any caller must go through the product service
        /// instead.
        /// </summary>
        public override void SetProdukt(Material.TechnicalData.IProdukt produkt) => throw new
            InvalidOperationException(
                $"Um das Produkt einer '{nameof(ThermoStationMitZirkulation)}' zu setzen muss der" +
                $" '{nameof(ThermoStationMitZirkulationProduktErmittlungsService)}' verwendet werden.");

        internal void SetProduktInternal(
            Material.TechnicalData.IProdukt produkt,
            IPhysicalPump pumpenProdukt)
        {
            // The base call sets the product and the PWC outlet pressure loss. It also writes
            // geometry to the PWC inlet and outlet, and, through the override, to the new PWH
            // outlet. Its PWH pressure-loss call reaches the hidden base PwhAusgang, not the new
            // segment.
            base.SetProdukt(produkt);
            // The internal apparatus receives the PWC-inlet-to-PWH-outlet pressure loss that the
            // base class gives to its PWH outlet.
            InternesPwhSegment.SetDruckverlustBerechnung(Produkt?.DruckverlustPwcEingangPwhAusgang);
            PwhcReihenBauteil.PwhcEinbauteil.SetDruckverlustBerechnung(Produkt?.DruckverlustPwhcEingangPwhAusgang);
            PwhcEingangsAnschluss.GeometrieDaten = Produkt?.PwhcEingang;
            // Unlike the lines above, this line has no null-conditional access. A null
            // pumpenProdukt is cast to null, while a non-null value that is not an IPumpBase
            // throws InvalidCastException.
            PwhcReihenBauteil.Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = (IPumpBase)pumpenProdukt;
        }

        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // Every connector of the series component reports the position of the external PWHC
            // connector's node, or null if that connector has no node.
            if (PwhcReihenBauteil.IstAnschlussVonEinbauteil(anschluss))
            {
                return PwhcReihenBauteil.ExternerPwhcAnschluss.Node?.Position;
            }

            // The node list is copied on every call; indexing only works because the constructor
            // created exactly two nodes in a fixed order.
            var internalNodes = InterneKnoten.ToArray();
            // interner Knoten "twe1"
            if (anschluss.Node == internalNodes[0])
            {
                // If either reference position is missing, no position is returned for node
                // "twe1".
                if (PwcEingangsAnschluss.Node?.Position == null || PwcAusgangsAnschluss.Node?.Position == null)
                {
                    return null;
                }

                // X and Y come from the PWC inlet and Z from the PWC outlet; for example, an inlet
                // at (1, 2, 0) and an outlet at (5, 6, 3) give (1, 2, 3).
                return (new Point3D(PwcEingangsAnschluss.Node.Position.Value.X,
                                    PwcEingangsAnschluss.Node.Position.Value.Y, PwcAusgangsAnschluss.Node.Position.Value.Z));
            }
            else if (anschluss.Node == internalNodes[1])
            {
                // For node "twe2", X and Y come from the PWH outlet and Z from the PWHC inlet, and
                // null is returned if either position is missing.
                if (PwhAusgangsAnschluss.Node?.Position == null || PwhcEingangsAnschluss.Node?.Position == null)
                {
                    return null;
                }
                return (new Point3D(PwhAusgangsAnschluss.Node.Position.Value.X, PwhAusgangsAnschluss.Node.Position.Value.Y,
                                    PwhcEingangsAnschluss.Node.Position.Value.Z));
            }

            // Connectors outside the series component and both internal nodes fall back to the
            // base lookup.
            return base.GetAnschlussPosition(anschluss);
        }
        #endregion

        #endregion

        #region IThermischerErzeugerMitZirkulation

        /// <summary>
        /// A plain backing field with no calculation here; it holds whatever a caller writes
        /// through the interface, and it starts as null.
        /// </summary>
        private Common.Domaintypes.Leistung? _berechneteZirkulationsLeistung;
        /// <summary>
        /// An explicit implementation, so it can be read or written only through an
        /// IThermischerErzeugerMitZirkulation reference.
        /// </summary>
        Common.Domaintypes.Leistung? IThermischerErzeugerMitZirkulation.BerechneteLeistung
        {
            get => _berechneteZirkulationsLeistung;
            set => _berechneteZirkulationsLeistung = value;
        }

        private Common.Domaintypes.Thermodynamik.Temperatur? _berechneteZirkulationsRücklaufTemperatur;
        Common.Domaintypes.Thermodynamik.Temperatur? IThermischerErzeugerMitZirkulation.BerechneteRücklaufTemperatur
        {
            get => _berechneteZirkulationsRücklaufTemperatur;
            set => _berechneteZirkulationsRücklaufTemperatur = value;
        }

        /// <inheritdoc cref="IThermischerErzeugerMitZirkulation.VorlaufTemperatur" />
        public Common.Domaintypes.Thermodynamik.Temperatur ZirkulationsVorlaufTemperatur { get; set; }

        /// <summary>
        /// The interface's supply temperature simply mirrors the public settable property.
        /// </summary>
        Common.Domaintypes.Thermodynamik.Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur => ZirkulationsVorlaufTemperatur;

        /// <summary>
        /// Always null; the return temperature exists only as the stored
        /// BerechneteRücklaufTemperatur.
        /// </summary>
        Common.Domaintypes.Thermodynamik.Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur => null;

        /// <summary>
        /// Returns Temperatur.Zero, independent of Merkmale or the product.
        /// </summary>
        Common.Domaintypes.Thermodynamik.Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler
            => Common.Domaintypes.Thermodynamik.Temperatur.Zero;

        /// <summary>
        /// Returns Temperatur.Zero as well, independent of any stored value.
        /// </summary>
        Common.Domaintypes.Thermodynamik.Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung
            => Common.Domaintypes.Thermodynamik.Temperatur.Zero;
        #endregion
    }
}
