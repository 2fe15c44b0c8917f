/*
 * Models an apartment transfer station as a composite of three sub-parts: a cold-water inlet
 * segment, a cold-water outlet and a hot-water outlet. Each sub-part has an outer and an inner
 * connection. The outer ones form the station's external connections. The inner ones meet in a
 * single internal node, so water entering at PWC branches to both outlets. After construction,
 * SetProdukt attaches product data: the hot-water outlet gets a pressure-loss calculation built
 * from the station's kv value, and the three external connections get their geometries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Hydraulik, componentKind.Wohnungsuebergabestation)]
[ComponentKind(componentTrade.Hydraulik, componentKind.Wohnungsuebergabestation_Aufputz)]
[ComponentKind(componentTrade.Hydraulik, componentKind.Wohnungsuebergabestation_Unterputz)]
public class WohnungsÜbergabeStation : KomplexesBauteil, ITrinkwasserErwärmer, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink, IBauteilMitFixemProdukt, IDeserializable

{
    /// <summary>
    /// Alias for AusgelegterArtikel, so reading and writing either name touches the same value.
    /// </summary>
    public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

    public WohnungsÜbergabeStationSegment PwcEingang { get; }

    BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwcEingangsBauteil => PwcEingang;

    public ApparatAlsUnterBauteil PwcAusgang { get; }

    public ApparatAlsUnterBauteil PwhAusgang { get; }

    BauteilMitZweiAnschlüssen ITrinkwasserErwärmer.PwhAusgangsBauteil => PwhAusgang;

    public WohnungsÜbergabeStation() : base()
    {
        // Must hold this type, because the typed Merkmale getter casts to it and SetProdukt reads
        // KvWertTrinkwasser from it; another type assigned later would make that cast throw.
        Merkmale = new WohnungsÜbergabeStationMerkmale();

        // Only Anschluss1 (PWC) is external; Anschluss2 (PWC_int1) is joined to the internal node
        // below.
        PwcEingang = new WohnungsÜbergabeStationSegment(this, new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
            new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Eingang,
                Medium = Medium.Trinkwasserkaltleitung,
                Name = "PWC",
            },
            new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Ausgang,
                Medium = Medium.Trinkwasserkaltleitung,
                Name = "PWC_int1"
            }))
        {
            Name = "Thermo-Pwc-Eingang"
        };

        PwcAusgang = new ApparatAlsUnterBauteil(
            unterBauteilBeschreibung: "PWC Ausgang",
            anschlüsse: new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
            new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Eingang,
                Medium = Medium.Trinkwasserkaltleitung,
                Name = "PWC_int2"
            },
            new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Ausgang,
                Medium = Medium.Trinkwasserkaltleitung,
                Name = "PWC_out"
            }))
        {
            Name = "Thermo-Pwc-Ausgang"
        };

        PwhAusgang = new ApparatAlsUnterBauteil(
            unterBauteilBeschreibung: "PWH Ausgang",
            anschlüsse: new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
            new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Eingang,
                Medium = Medium.Trinkwasserwarmleitung,
                Name = "PWH_int"
            },
            new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Ausgang,
                Medium = Medium.Trinkwasserwarmleitung,
                Name = "PWH"
            }))
        {
            Name = "Thermo-Pwh-Ausgang"
        };

        // External connections in this order: cold inlet PWC, cold outlet PWC_out, hot outlet PWH,
        // which are each sub-part's outer end.
        Anschlüsse = new AnschlussCollection(
            PwcEingang.Anschluss1,
            PwcAusgang.Anschluss2,
            PwhAusgang.Anschluss2);

        Einbauteile = new Einbauteil[] { PwcEingang, PwcAusgang, PwhAusgang };

        // The node "tb" joins PWC_int1, PWC_int2 and PWH_int, the inner end of each sub-part, and
        // so connects the inlet to both outlets.
        InterneKnoten = new INetworkNode[]
        {
            NetworkNode.CreateInternalNode("tb",
                                           PwcEingang.Anschluss2,
                                           PwcAusgang.Anschluss1,
                                           PwhAusgang.Anschluss1)
        };
    }

    public virtual void OnDeserialize() { }

    public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Wohnungsübergabestation };

    public override string DisplayName => Properties.Resources.BauteilTyp_Wohnungsübergabestation;

    public override string BauteilKürzel => "D-TE";  // wegen einer alten Struktur im Datenmodell dürfen Wohnungsstationen kein "D-NB" erhalten.

    /// <summary>
    /// The hot-water outlet stands for the station; the list below adds the cold-water outlet
    /// first, and the inlet segment is in neither.
    /// </summary>
    public override Einbauteil Repräsentant => PwhAusgang.Repräsentant;

    public override IEnumerable<Einbauteil> Repräsentanten => new Einbauteil[] { PwcAusgang.Repräsentant, PwhAusgang.Repräsentant };

    public override string TechnischeDaten => DisplayName;

    public new WohnungsÜbergabeStationMerkmale Merkmale
    {
        // Hard cast: throws if base.Merkmale holds a different features type.
        get => (WohnungsÜbergabeStationMerkmale)base.Merkmale;
        set => base.Merkmale = value;
    }

    TrinkwasserErwärmerMerkmale ITrinkwasserErwärmer.Merkmale => Merkmale;

    /// <summary>
    /// Kaltwasser in Anschluss der Station
    /// </summary>
    public Anschluss PwcEingangsAnschluss => PwcEingang.Anschluss1;

    /// <summary>
    /// Kaltwasser Ausgang der Station
    /// </summary>
    public Anschluss PwcAusgangsAnschluss => PwcAusgang.Anschluss2;

    /// <summary>
    /// Warmwasser Warmwasser Ausgang der Station
    /// </summary>
    public virtual Anschluss PwhAusgangsAnschluss => PwhAusgang.Anschluss2;

    /// <summary>
    /// Hard cast: a product that does not implement IWohnungsWasserÜbergabeStation makes this
    /// getter throw, while a null product yields null.
    /// </summary>
    public new IWohnungsWasserÜbergabeStation Produkt => (IWohnungsWasserÜbergabeStation)base.Produkt;

    public override void SetProdukt(IProdukt produkt)
    {
        // The base call must come first so that Produkt below already returns the new product.
        base.SetProdukt(produkt);

        // Without a stored kv value the calculation uses 1 m³/h; with no product, null is passed
        // and the outlet gets no product-based calculation.
        PwhAusgang.SetDruckverlustBerechnung(Produkt?.CreateDruckverlustBerechnung(Merkmale.KvWertTrinkwasser ?? KvWert.FromM3ProH(1)));

        // Anschlussgeometrien zuweisen
        PwcEingangsAnschluss.GeometrieDaten = Produkt?.PwcEingang;
        // With no product, all three connection geometries are set to null.
        PwcAusgangsAnschluss.GeometrieDaten = Produkt?.PwcAusgang;
        PwhAusgangsAnschluss.GeometrieDaten = Produkt?.PwhAusgang;
    }
}
