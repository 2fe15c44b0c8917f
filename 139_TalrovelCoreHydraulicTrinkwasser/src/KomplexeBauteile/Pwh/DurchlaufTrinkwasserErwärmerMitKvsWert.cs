/*
 * Models a central fresh-water station as a composite of three sub-components: a Kvs-based
 * apparatus on the cold-water inlet, a heated-water outlet segment, and a Kvs-based apparatus on
 * the circulation return. The inner connectors of all three meet in one internal node, and their
 * outer connectors form the station's three external connections. Both apparatuses read their
 * characteristics through a delegate to Merkmale.ApparatMerkmale, so they share one settings
 * object, and OnDeserialize points them at it again. Assigning a product hands its Kv-based
 * pressure loss and its connector geometry down to the sub-components.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.NoTrade, componentKind.AufbauFrischwasserstationZentral)]
    public class DurchlaufTrinkwasserErwärmerMitKvsWert : KomplexesBauteil, IZirkulationsAnschlüsse,
        IBauteilMitFixemProdukt, IBauteilMitProdukt, IMaterialListenBauteil,
        ITrinkwasserErwärmerMitZirkulation, IDeserializable
    {
        public ApparatMitKvsWertAlsUnterBauteil PwcEingang { get; }
        public BauteilMitZweiAnschlüssen PwhAusgang { get; }
        public ApparatMitKvsWertAlsUnterBauteil PwhcEingang { get; }

        // Zentrale Zugriffsproperties ohne Anschlussnamen mit den Namen des Bauteiltyps und der Wasserstelle
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwcEingangsBauteil => PwcEingang;
        BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

        BauteilMitZweiAnschlüssen ITrinkwasserErwärmerMitZirkulation.PwhcEingangsBauteil => PwhcEingang;

        /// <summary>
        /// Only the two Kvs apparatuses are listed as representatives; the outlet segment is not.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten => new Einbauteil[]
        {
                PwcEingang.Repräsentant,
                PwhcEingang.Repräsentant
        };

        public DurchlaufTrinkwasserErwärmerMitKvsWert()
        {
            // The delegates passed below read Merkmale.ApparatMerkmale only when they are called,
            // so both apparatuses follow any later replacement of Merkmale or of its
            // ApparatMerkmale.
            Merkmale = new DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale();

            PwcEingang = new ApparatMitKvsWertAlsUnterBauteil(()=>Merkmale.ApparatMerkmale, "PWC Apparat",
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.External, Medium = Medium.Wc, Name = "PWC" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Internal, Medium = Medium.Wc, Name = "PWC_int" })){ Name = "TWE-PWC-Apparat"};

            // The outlet reverses the order of the other two: its internal connector is Anschluss1
            // and its external one Anschluss2, which is why PwhAusgangsAnschluss uses Anschluss2.
            PwhAusgang = new DurchlaufTrinkwasserErwärmerSegment(
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Internal, Medium = Medium.Wh, Name = "PWH_int" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.External, Medium = Medium.Wh, Name = "PWH" })){ Name = "TWE-PWH-Apparat"};

            PwhcEingang = new ApparatMitKvsWertAlsUnterBauteil(() => Merkmale.ApparatMerkmale, "PWH-C Apparat",
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.External, Medium = Medium.Whc, Name = "PWHC" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Internal, Medium = Medium.Whc, Name = "PWHC_int" })){ Name = "TWE-PWHC-Apparat"};

            Einbauteile = new Einbauteil[] { PwcEingang, PwhAusgang, PwhcEingang };
            // The single internal node nd1 joins the inner ends PWC_int, PWH_int and PWHC_int, so
            // the three flow paths meet at one point inside the station.
            InterneKnoten = new INetworkNode[] { NetworkNode.CreateInternalNode("nd1", PwcEingang.Anschluss2, PwhAusgang.Anschluss1, PwhcEingang.Anschluss2) };

            // External connections in the order PWC, PWH, PWHC, each being the outer end of its
            // sub-component.
            Anschlüsse = new AnschlussCollection(PwcEingang.Anschluss1, PwhAusgang.Anschluss2, PwhcEingang.Anschluss1);
        }

        public Anschluss PwcEingangsAnschluss => PwcEingang.Anschluss1;
        public Anschluss PwhAusgangsAnschluss => PwhAusgang.Anschluss2;

        public override string BauteilKürzel => "TWE";

        public new void OnDeserialize()
        {
            // Points both apparatuses again at the ApparatMerkmale of this restored instance, the
            // same way the constructor does.
            PwcEingang.SetMerkmaleFunc(()=> Merkmale.ApparatMerkmale);
            PwhcEingang.SetMerkmaleFunc(()=> Merkmale.ApparatMerkmale);
        }

        public new DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale Merkmale
        {
            // The cast throws InvalidCastException if the base holds characteristics of another
            // type; a null base value gives null.
            get => (DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
        /// <summary>
        /// The explicit cast throws for a product that does not implement
        /// IWohnungsWasserStationMitKvsWert; with no product it gives null.
        /// </summary>
        public new IWohnungsWasserStationMitKvsWert Produkt => (IWohnungsWasserStationMitKvsWert)base.Produkt;

        TrinkwasserErwärmerMerkmale ITrinkwasserErwärmer.Merkmale => Merkmale;
        IZirkulationsMerkmale IThermischeEnergieErzeugerMitZirkulation.Merkmale => Merkmale;
        IZirkulationsMerkmale ITrinkwasserErwärmerMitZirkulation.Merkmale => Merkmale;

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Frischwasserstation_zentral };

        public Anschluss PwhcEingangsAnschluss => PwhcEingang.Anschluss1;

        public override void SetProdukt(IProdukt produkt)
        {
            // The base call must come first, because the lines below read the new product back
            // through Produkt.
            base.SetProdukt(produkt);
            // With no product, the pressure loss calculation and all three geometry data values
            // are set to null through the null-conditional access.
            PwcEingang.SetDruckverlustBerechnung(Produkt?.DruckverlustÜberKvWert);
            PwhcEingang.SetDruckverlustBerechnung(Produkt?.DruckverlustÜberKvWert);

            PwcEingangsAnschluss.GeometrieDaten = Produkt?.PwcEingang;
            PwhAusgangsAnschluss.GeometrieDaten = Produkt?.PwhAusgang;
            PwhcEingangsAnschluss.GeometrieDaten = Produkt?.PwhcEingang;
        }

        /// <summary>
        /// The circulation flow leaves at the heated-water outlet and comes back at the PWHC inlet.
        /// </summary>
        public Anschluss ZirkulationsVorlaufAnschluss => PwhAusgangsAnschluss;
        public Anschluss ZirkulationsRücklaufAnschluss => PwhcEingangsAnschluss;

        public Leistung? BerechneteLeistung { get; set; }
        public Temperatur? BerechneteRücklaufTemperatur { get; set; }
        public Temperatur ZirkulationsVorlaufTemperatur { get; set; }

        Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur => ZirkulationsVorlaufTemperatur;
        /// <summary>
        /// No return temperature is reported, and the controller maximum and the safety limit are
        /// both reported as zero.
        /// </summary>
        Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur => null;
        Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler => Temperatur.Zero;
        Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung => Temperatur.Zero;
    }
}
