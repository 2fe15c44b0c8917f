/*
 * Builds a composite station from three sub-parts: a PWC inlet segment, a PWC outlet apparatus and
 * a PWH outlet apparatus. The inlet's second connector and the first connectors of both outlets
 * meet in one internal node, "tb", so water entering at the inlet splits into both outlets. The
 * station exposes three outward connectors: the inlet's first connector and the second connector
 * of each outlet. SetProdukt reads the typed product and hands its values to the outlets and to
 * those three connectors. Merkmale stores its data in the base property and reads it back through
 * a cast.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    /// <summary>
    ///     Wohnungsübergabestation
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulic, (componentKind)164)]
    [ComponentKind(componentTrade.Hydraulic, (componentKind)165)]
    public class ThermoStation
        : KomplexesBauteil,
            ITrinkwasserErwärmer,
            IBauteilMitFixemProdukt,
            IDeserializable
    {
        public ThermoStationSegment PwcEingang { get; }

        /// <summary>
        /// Explicit implementation, so the inlet segment is visible as PwcEingangsBauteil only
        /// through an ITrinkwasserErwärmer reference.
        /// </summary>
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwcEingangsBauteil => PwcEingang;

        public ApparatAlsUnterBauteil PwcAusgang { get; }

        public ApparatAlsUnterBauteil PwhAusgang { get; }

        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

        public override string DisplayName => Properties.Resources.BauteilTyp_Wohnungsübergabestation;

        public override string BauteilKürzel => "D-TE";

        /// <summary>
        /// The single representative is taken from the PWH outlet, not from the PWC side.
        /// </summary>
        public override Einbauteil Repräsentant => PwhAusgang.Repräsentant;

        /// <summary>
        /// Built fresh on each read, PWC outlet first, then PWH outlet; the circulation subclass
        /// replaces this list.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten
            =>
                new[]
                {
                    PwcAusgang.Repräsentant,
                    PwhAusgang.Repräsentant
                };

        public ThermoStation()
        {
            // Merkmale is assigned before any sub-part is built, so the typed getter already
            // returns a ThermoStationMerkmale while the constructor runs.
            Merkmale = new ThermoStationMerkmale();

            // The connector named "PWC" becomes the station's inlet, and "PWC_int1" is joined into
            // node "tb" below.
            var pwcEingang = new ThermoStationSegment(
                this,
                new ZweiVerbundeneAnschlüsse<Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss>(
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Technikanschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasser,
                        Name = "PWC"
                    },
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.InternerAnschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasser,
                        Name = "PWC_int1"
                    }))
            {
                Name = "Thermo-Pwc-Eingang"
            };
            PwcEingang = pwcEingang;

            // "PWC_int2" is joined into node "tb", and "PWC_out" becomes the station's cold-water
            // outlet.
            var pwc = new ApparatAlsUnterBauteil("PWC Ausgang",
                new ZweiVerbundeneAnschlüsse<Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss>(
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Technikanschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasser,
                        Name = "PWC_int2"
                    },
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.InternerAnschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasser,
                        Name = "PWC_out"
                    }))
            {
                Name = "Thermo-Pwc-Ausgang"
            };
            PwcAusgang = pwc;

            // Both connectors carry Trinkwasserwarm; "PWH_int" is joined into node "tb", and "PWH"
            // becomes the station's hot-water outlet.
            var pwh = new ApparatAlsUnterBauteil("PWH Ausgang",
                new ZweiVerbundeneAnschlüsse<Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss>(
                    new Trinkwasser.Bauteile.Anschlüsse.TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Technikanschluss,
                        Medium = Common.Domaintypes.Hydraulik.Medium.Trinkwasserwarm,
                        Name = "PWH_int"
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
            PwhAusgang = pwh;

            // Each entry must be the same object that the PwcEingangsAnschluss,
            // PwcAusgangsAnschluss and PwhAusgangsAnschluss properties return, because SetProdukt
            // writes geometry through those properties.
            Anschlüsse = new AnschlussCollection(
                PwcEingang.Anschluss1,
                PwcAusgang.Anschluss2,
                PwhAusgang.Anschluss2
            );
            Einbauteile = new Einbauteil[]
            {
                PwcEingang,
                PwcAusgang,
                PwhAusgang
            };
            // This is the only internal node, and it lists one connector from each of the three
            // sub-parts; a connector left out here would leave its sub-part unconnected inside the
            // station.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("tb", PwcEingang.Anschluss2, PwcAusgang.Anschluss1, PwhAusgang.Anschluss1) };
        }

        /// <summary>
        /// This implementation is empty; it is virtual so that derived types can override it.
        /// </summary>
        public virtual void OnDeserialize() { }

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Wohnungsübergabestation };

        /// <summary>
        /// The display name is returned unchanged as the technical data text.
        /// </summary>
        public override string TechnischeDaten => DisplayName;

        public ThermoStationMerkmale Merkmale
        {
            // A direct cast: it throws InvalidCastException if base.Merkmale holds some other
            // type, and a null value stays null.
            get => (ThermoStationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        TrinkwasserErwärmerMerkmale ITrinkwasserErwärmer.Merkmale
        {
            // This returns the typed object; the conversion is implicit because
            // ThermoStationMerkmale derives from TrinkwasserErwärmerMerkmale.
            get => Merkmale;
        }

        public Anschluss PwcEingangsAnschluss => PwcEingang.Anschluss1;

        public Anschluss PwcAusgangsAnschluss => PwcAusgang.Anschluss2;

        /// <summary>
        /// Virtual so that a subclass can point the PWH outlet at a different sub-part; base
        /// SetProdukt then writes geometry to whatever this returns.
        /// </summary>
        public virtual Anschluss PwhAusgangsAnschluss => PwhAusgang.Anschluss2;

        /// <summary>
        /// Hides the base property with a direct cast, which throws InvalidCastException if a
        /// product of another type was set.
        /// </summary>
        public new Material.TechnicalData.TrinkwasserErwärmer.IThermoStation Produkt => (Material.TechnicalData.TrinkwasserErwärmer.IThermoStation)base.Produkt;

        public override void SetProdukt(Material.TechnicalData.IProdukt produkt)
        {
            // The base call has to come first, because every following line reads the new value
            // back through the typed Produkt property.
            base.SetProdukt(produkt);

            // With a null product, each of the five targets below receives null, so data from an
            // earlier product is not kept.
            PwcAusgang.SetDruckverlustBerechnung(Produkt?.DruckverlustPwcEingangPwcAusgang);
            PwhAusgang.SetDruckverlustBerechnung(Produkt?.DruckverlustPwcEingangPwhAusgang);
            PwcEingangsAnschluss.GeometrieDaten = Produkt?.PwcEingang;
            PwcAusgangsAnschluss.GeometrieDaten = Produkt?.PwcAusgang;
            PwhAusgangsAnschluss.GeometrieDaten = Produkt?.PwhAusgang;
        }
    }
}
