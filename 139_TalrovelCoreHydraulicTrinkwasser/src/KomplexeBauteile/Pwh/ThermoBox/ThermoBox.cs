/*
 * Assembles a fresh-water station from three two-connector segments: cold inlet, hot outlet and
 * circulation return. Their inner ends meet at one internal node "tb", and their outer ends form
 * the box's external connectors. SetProdukt pushes connector geometry onto those external
 * connectors and clamps the device counts stored in ThermoBoxMerkmale. The inlet and return
 * segments read the product back through their parent reference to compute pressure loss.
 * Circulation results written through the explicit interface members are kept in private fields of
 * the box.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.SK, componentKind.BoilerAuxiliary)]
    public class ThermoBox : KomplexesBauteil, IDeserializable, IZirkulationsAnschlüsse, ITrinkwasserErwärmerMitZirkulation
    {
        public override string BauteilKürzel
        {
            get { return "D-TE"; }
        }

        /// <summary>
        /// Built in the constructor with this box as parent. Its Anschluss1 "PWC" becomes an
        /// external connector, and its Anschluss2 "PWC_int" joins the internal node.
        /// </summary>
        public PwcThermoBoxSegment PwcEingang { get; }

        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwcEingangsBauteil => PwcEingang;

        /// <summary>
        /// Built without a ThermoBox argument. Its Anschluss2 "PWH" is the external hot-water
        /// outlet, and its Anschluss1 "PWH_int" joins the internal node.
        /// </summary>
        public ThermoBoxSegment PwhAusgang { get; }

        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

        /// <summary>
        /// Circulation-return inlet: "PWH_C" is external, and "PWH_C_int" joins the internal node.
        /// </summary>
        public PwhcThermoBoxSegment PwhcEingang { get; }

        BauteilMitZweiAnschlüssen ITrinkwasserErwärmerMitZirkulation.PwhcEingangsBauteil => PwhcEingang;

        /// <summary>
        /// Only the cold inlet and circulation return segments are listed as representatives; the
        /// hot outlet segment is not.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten => new Einbauteil[] { PwcEingang, PwhcEingang };

        public ThermoBox()
        {
            // Assigned first so that the typed Merkmale property has a ThermoBoxMerkmale to cast.
            Merkmale = new ThermoBoxMerkmale();

            PwcEingang = new PwcThermoBoxSegment(
                       this,
                       new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                           new TrinkwasserAnschluss
                           {
                               Anschlusstyp = Anschlusstyp.Eingang,
                               Medium = Medium.PWC,
                               Name = "PWC"
                           },
                           new TrinkwasserAnschluss
                           {
                               Anschlusstyp = Anschlusstyp.Ausgang,
                               Medium = Medium.PWC,
                               Name = "PWC_int"
                           }))
            {
                Name = "TWE:PWC"
            };

            PwhAusgang = new ThermoBoxSegment(
                    new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                        new TrinkwasserAnschluss
                        {
                            Anschlusstyp = Anschlusstyp.Eingang,
                            Medium = Medium.PWH,
                            Name = "PWH_int"
                        },
                        new TrinkwasserAnschluss
                        {
                            Anschlusstyp = Anschlusstyp.Ausgang,
                            Medium = Medium.PWH,
                            Name = "PWH"
                        }))
            {
                Name = "TWE:PWH",
            };

            PwhcEingang = new PwhcThermoBoxSegment(
                       this,
                       new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                           new TrinkwasserAnschluss
                           {
                               Anschlusstyp = Anschlusstyp.Eingang,
                               Medium = Medium.PWH_C,
                               Name = "PWH_C"
                           },
                           new TrinkwasserAnschluss
                           {
                               Anschlusstyp = Anschlusstyp.Ausgang,
                               Medium = Medium.PWH_C,
                               Name = "PWH_C_int"
                           }))
            {
                Name = "TWE:PWHC"
            };

            // The external connectors are the outer end of each segment. Their names "PWC", "PWH"
            // and "PWH_C" are the keys that the *Anschluss properties below look up, so renaming
            // them in the constructor breaks those lookups.
            Anschlüsse = new AnschlussCollection(
                PwcEingang.Anschluss1, PwhAusgang.Anschluss2, PwhcEingang.Anschluss1);

            Einbauteile = new Einbauteil[] { PwcEingang, PwhAusgang, PwhcEingang };

            // A single internal node joins the three inner ends, so cold inflow, hot outflow and
            // circulation return all meet at "tb".
            InterneKnoten = new INetworkNode[]
            {
                NetworkNode.CreateInternalNode("tb", new Anschluss[]
                {
                    PwcEingang.Anschluss2,
                    PwhAusgang.Anschluss1,
                    PwhcEingang.Anschluss2
                }),
            };
        }

        /// <summary>
        /// Empty IDeserializable hook: nothing is recomputed after deserialization.
        /// </summary>
        public virtual void OnDeserialize()
        {
        }

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Frischwasserstation }; }
        }

        public override string TechnischeDaten
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// Typed view over base.Merkmale. The cast throws InvalidCastException if base.Merkmale
        /// holds another type.
        /// </summary>
        public ThermoBoxMerkmale Merkmale
        {
            get { return (ThermoBoxMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        TrinkwasserErwärmerMerkmale ITrinkwasserErwärmer.Merkmale => Merkmale;

        IZirkulationsMerkmale IThermischeEnergieErzeugerMitZirkulation.Merkmale => Merkmale;

        IZirkulationsMerkmale ITrinkwasserErwärmerMitZirkulation.Merkmale => Merkmale;

        /// <summary>
        /// Einzige Quelle für AnschlussDaten der ThermoBox-Position (gilt für alle Einbauteile mit interner (nicht-externer) Position).
        /// </summary>
        public Anschluss PwcEingangsAnschluss
        {
            get { return Anschlüsse["PWC"]; }
        }

        /// <summary>
        /// Einzige Quelle für AnschlussDaten der ThermoBox-Position (gilt für alle Einbauteile mit interner (nicht-externer) Position).
        /// </summary>
        public Anschluss PwhAusgangsAnschluss
        {
            get { return Anschlüsse["PWH"]; }
        }

        /// <summary>
        /// Einzige Quelle für AnschlussDaten der ThermoBox-Position (gilt für alle Einbauteile mit interner (nicht-externer) Position).
        /// </summary>
        public Anschluss PwhcEingangsAnschluss
        {
            get { return Anschlüsse["PWH_C"]; }
        }

        /// <summary>
        /// Casts the stored product. Both segments' pressure-loss methods and SetProdukt read it
        /// through this getter.
        /// </summary>
        public IFrischwasserStation Produkt
        {
            get { return (IFrischwasserStation)base.Produkt; }
        }

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // With a product, the counts are adjusted in this order. An unset peak count takes the
            // product's device count, and a circulation count below 1 becomes 1. The peak count is
            // then capped at the product count and afterwards raised to at least 1. Finally, a
            // circulation count above the peak count is lowered to it.
            if (Produkt != null)
            {
                if (Merkmale.FestgelegteAnzahlGeräteSpitzenlast == null)
                {
                    Merkmale.FestgelegteAnzahlGeräteSpitzenlast = Produkt.AnzahlGeräte;
                }

                if (Merkmale.FestgelegteAnzahlGeräteZirkulation != null && Merkmale.FestgelegteAnzahlGeräteZirkulation < 1)
                {
                    Merkmale.FestgelegteAnzahlGeräteZirkulation = 1;
                }

                if (Merkmale.FestgelegteAnzahlGeräteSpitzenlast > Produkt.AnzahlGeräte)
                {
                    Merkmale.FestgelegteAnzahlGeräteSpitzenlast = Produkt.AnzahlGeräte;
                }

                if (Merkmale.FestgelegteAnzahlGeräteSpitzenlast < 1)
                {
                    Merkmale.FestgelegteAnzahlGeräteSpitzenlast = 1;
                }

                // Example: a product with 3 devices, peak 5 and circulation 4 gives peak 3, then
                // circulation 3.
                if (Merkmale.FestgelegteAnzahlGeräteZirkulation != null && Merkmale.FestgelegteAnzahlGeräteZirkulation > Merkmale.FestgelegteAnzahlGeräteSpitzenlast)
                {
                    Merkmale.FestgelegteAnzahlGeräteZirkulation = Merkmale.FestgelegteAnzahlGeräteSpitzenlast;
                }
            }
            else
            {
                // Clearing both counts lets AnzahlGeräteSpitzenlast and AnzahlGeräteZirkulation
                // fall back to their null-coalescing sources.
                Merkmale.FestgelegteAnzahlGeräteSpitzenlast = null;
                Merkmale.FestgelegteAnzahlGeräteZirkulation = null;
            }

            // Runs with or without a product; a null product clears each external connector's
            // geometry through the null-conditional access. Adapters are switched off on all three
            // external connectors in either case.
            PwcEingangsAnschluss.GeometrieDaten = Produkt?.PwcEingang;
            PwcEingangsAnschluss.CanHaveAdapters = false;
            
            PwhAusgangsAnschluss.GeometrieDaten = Produkt?.PwhAusgang;
            PwhAusgangsAnschluss.CanHaveAdapters = false;

            PwhcEingangsAnschluss.GeometrieDaten = Produkt?.PwcEingang;
            PwhcEingangsAnschluss.CanHaveAdapters = false;
        }

        /// <summary>
        /// Circulation flow leaves through the external hot outlet and returns through the external
        /// PWH_C inlet.
        /// </summary>
        public Anschluss ZirkulationsVorlaufAnschluss => PwhAusgangsAnschluss;

        public Anschluss ZirkulationsRücklaufAnschluss => PwhcEingangsAnschluss;

        /// <summary>
        /// A fixed count in Merkmale overrides the value stored in
        /// AnzahlGeräteZirkulationBerechnet; if both are null, the result is null.
        /// </summary>
        public int? AnzahlGeräteZirkulation => Merkmale.FestgelegteAnzahlGeräteZirkulation ?? AnzahlGeräteZirkulationBerechnet;

        public int? AnzahlGeräteZirkulationBerechnet { get; set; }

        /// <summary>
        /// Falls back to the product's device count, and to null when neither is set.
        /// </summary>
        public int? AnzahlGeräteSpitzenlast => Merkmale.FestgelegteAnzahlGeräteSpitzenlast ?? Produkt?.AnzahlGeräte;

        /// <summary>
        /// Backing field for the explicit interface property, so only code holding the box as
        /// IThermischerErzeugerMitZirkulation can read or write it.
        /// </summary>
        private Leistung? _berechneteZirkulationsLeistung;
        Leistung? IThermischerErzeugerMitZirkulation.BerechneteLeistung
        {
            get { return _berechneteZirkulationsLeistung; }
            set { _berechneteZirkulationsLeistung = value; }
        }

        /// <summary>
        /// Like the power field, this is reached only through the explicit interface member.
        /// </summary>
        private Temperatur? _berechneteZirkulationsRücklaufTemperatur;
        Temperatur? IThermischerErzeugerMitZirkulation.BerechneteRücklaufTemperatur
        {
            get { return _berechneteZirkulationsRücklaufTemperatur; }
            set { _berechneteZirkulationsRücklaufTemperatur = value; }
        }

        public Temperatur ZirkulationsVorlaufTemperatur { get; set; }

        Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur => ZirkulationsVorlaufTemperatur;

        /// <summary>
        /// Through this interface the box reports no return temperature, and zero for the
        /// controller and safety limits.
        /// </summary>
        Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur => null;

        Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler => Temperatur.Zero;

        Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung => Temperatur.Zero;

        /// <summary>
        /// Accessory links are stored in Merkmale, so they travel with the characteristics object.
        /// </summary>
        public ZubehörLink[] Zubehör
        {
            get { return Merkmale.ZubehörLinks; }
            set { Merkmale.ZubehörLinks = value; }
        }
    }
}
