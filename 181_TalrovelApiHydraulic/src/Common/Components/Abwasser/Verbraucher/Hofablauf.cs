/*
 * Models a yard drain as an immutable, serializable waste-water consumer that carries rainfall and
 * catchment data on top of the shared component identity. Both constructors hand identity and
 * flow-path number to the base class, then copy every rain-related argument into a get-only
 * property, so an instance never changes after construction. The first constructor takes each
 * identity field separately; the second takes them bundled in a ComponentData. The
 * ValueDescription attributes carry the label, unit and format strings used to display each value.
 */
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher;

/// <summary>
/// Yard drain.
/// </summary>
[System.Serializable]
public sealed class Hofablauf
    : Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen.WasteWaterConsumer
{
    /// <inheritdoc />
#pragma warning disable CS1584, CS1572, CS1573, CS8632
    public Hofablauf(
        string abflussbeiwert /* Spitzenabflussbeiwert */,
        double festgelegtezuentwässerndefläche /* Niederschlagsfläche */,
        double istabfluss /* Ist-Abfluss */,
        int regendauer /* Regendauer */,
        int regenhäufigkeit /* Wiederkehrzeit */,
        double regenspende /* Berechnungsregenspende */,
        double freifläche /* Freifläche */,
        string freiflächenbezeichnung /* Freiflächenbezeichnung */,
        double sollabfluss /* Soll-Abfluss */,
        // fließwegcomponent
        int fließwegnummer /* Fließwegnummer */,
        // component
        Talrovel.Api.Hydraulic.Identifiers.ArticleNumber artikelnummer /* Artikelnummer */,
        string ausgelegterartikel /* Ausgelegter Artikel */,
        Talrovel.Api.Hydraulic.Cad.CadHandle bauteilhandle /* Bauteilhandle */,
        string bauteilid /* Revit-ID */,
        string bauteilklasse /* Bauteilklasse */,
        string bauteilsymbol /* Bauteilsymbol */,
        Talrovel.Api.Hydraulic.Identifiers.ManufacturerId hersteller /* Herstellernummer */,
        string kurztext1 /* Kurztext1 */,
        string kurztext2 /* Kurztext2 */,
        int nennweite /* Nennweite */,
        string produktlink /* Produktlink */,
        string ortsKennzeichnungsSystem,
        double? deckelHöheÜberNormalNull /* Höhe Deckel ü. NN */,
        double? ausgangsHöheÜberNormalNull /* Höhe Rohrsohle ü. NN */,
        double regenwasserAbflussQra /* Qra */)
        : base(
            artikelnummer,
            ausgelegterartikel,
            bauteilhandle,
            bauteilid,
            bauteilklasse,
            bauteilsymbol,
            hersteller,
            kurztext1,
            kurztext2,
            nennweite,
            produktlink,
            // fließwegcomponent
            fließwegnummer,
            // component
            ortsKennzeichnungsSystem)
    {
        // The peak runoff coefficient is kept as text and never parsed, so whatever string the
        // caller passes is what is stored.
        Abflussbeiwert = abflussbeiwert;
        // Catchment area in m²; neither constructor checks its range, so zero or negative values
        // pass through unchanged.
        FestgelegteZuEntwässerndeFläche = festgelegtezuentwässerndefläche;
        IstAbfluss = istabfluss;
        // Rain duration and return period are integers, which is why their F0 format never has
        // decimals to drop.
        Regendauer = regendauer;
        Regenhäufigkeit = regenhäufigkeit;
        Regenspende = regenspende;
        // Open area and its name are stored on this class, whereas the roof components pass their
        // roof area and name to their base constructor.
        Freifläche = freifläche;
        Freiflächenbezeichnung = freiflächenbezeichnung;
        // Target runoff sits next to actual runoff (IstAbfluss) with nothing here tying the two
        // together or comparing them.
        Sollabfluss = sollabfluss;
        // Both heights are nullable and stored as given; read as a .NET custom format,
        // +0.00;-0.00;0 renders 1.5 as +1.50, -0.25 as -0.25 and 0 as 0.
        DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
        AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
        // Qra is a plain double, so unlike the two heights it has no null state and must always
        // carry a number.
        RegenwasserAbflussQra = regenwasserAbflussQra;
    }

    /// <inheritdoc />
    public Hofablauf(
        // basecomponentdata
        Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentdata,
        // yardprecipitationarea
        double freifläche /* Freifläche */,
        string freiflächenbezeichnung /* Freiflächenbezeichnung */,
        // fließwegcomponent
        int fließwegnummer /* Fließwegnummer */,
        // hofablauf
        double regenspende /* Berechnungsregenspende */,
        double istabfluss /* Ist-Abfluss */,
        double festgelegtezuentwässerndefläche /* Niederschlagsfläche */,
        int regendauer /* Regendauer */,
        double sollabfluss /* Soll-Abfluss */,
        string abflussbeiwert /* Spitzenabflussbeiwert */,
        int regenhäufigkeit /* Wiederkehrzeit */,
        double? deckelHöheÜberNormalNull /* Höhe Deckel ü. NN */,
        double? ausgangsHöheÜberNormalNull /* Höhe Rohrsohle ü. NN */,
        double regenwasserAbflussQra /* Qra */)
        : base(
            componentdata,
            // fließwegcomponent
            fließwegnummer)
    {
        // Identity fields come from componentdata through the base constructor, and only the
        // flow-path number is passed alongside it; everything else is copied here.
        Freifläche = freifläche;
        Freiflächenbezeichnung = freiflächenbezeichnung;
        // These are the same assignments as in the first constructor in a different order, which
        // is harmless because each property is written once and none reads another.
        Regenspende = regenspende;
        IstAbfluss = istabfluss;
        FestgelegteZuEntwässerndeFläche = festgelegtezuentwässerndefläche;
        Regendauer = regendauer;
        Sollabfluss = sollabfluss;
        Abflussbeiwert = abflussbeiwert;
        Regenhäufigkeit = regenhäufigkeit;
        // The nullable heights are taken over unchanged, including null.
        DeckelHöheÜberNormalNull = deckelHöheÜberNormalNull;
        AusgangsHöheÜberNormalNull = ausgangsHöheÜberNormalNull;
        // Neither constructor calls the other, so a new property must be assigned in both or it
        // stays at its default in one of them.
        RegenwasserAbflussQra = regenwasserAbflussQra;
    }
#pragma warning restore CS1584, CS1572, CS1573, CS8632

    /// <summary>
    /// Peak runoff coefficient.
    /// </summary>
    [ValueDescription("Spitzenabflussbeiwert")]
    public string Abflussbeiwert { get; }

    /// <summary>
    /// Catchment Area.
    /// </summary>
    [ValueDescription("Niederschlagsfläche", Unit = "m²", ValueFormat = "F0")]
    public double FestgelegteZuEntwässerndeFläche { get; }

    /// <summary>
    /// Actual runoff.
    /// </summary>
    [ValueDescription("Ist-Abfluss", Unit = "l/s", ValueFormat = "F2")]
    public double IstAbfluss { get; }

    /// <summary>
    /// Rain duration.
    /// </summary>
    [ValueDescription("Regendauer", ValueFormat = "F0")]
    public int Regendauer { get; }

    /// <summary>
    /// Return period.
    /// </summary>
    [ValueDescription("Wiederkehrzeit", ValueFormat = "F0")]
    public int Regenhäufigkeit { get; }

    /// <summary>
    /// Calculation rainfall.
    /// </summary>
    [ValueDescription("Berechnungsregenspende")]
    public double Regenspende { get; }

    /// <summary>
    /// Freifläche.
    /// </summary>
    [ValueDescription("Freifläche", Unit = "m²", ValueFormat = "F0")]
    public double Freifläche { get; }

    /// <summary>
    /// Freiflächenbezeichnung.
    /// </summary>
    [ValueDescription("Freiflächenbezeichnung")]
    public string Freiflächenbezeichnung { get; }

    /// <summary>
    /// Soll-Abfluss.
    /// </summary>
    [ValueDescription("Soll-Abfluss", Unit = "l/s", ValueFormat = "F2")]
    public double Sollabfluss { get; }

    /// <summary>
    /// Deckelhöhe.
    /// </summary>
    [ValueDescription("Deckelhöhe", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "D={0}{unit}")]
    public double? DeckelHöheÜberNormalNull { get; }

    /// <summary>
    /// Ausgangshöhe.
    /// </summary>
    [ValueDescription("Rohrsohle", Unit = "m", ValueFormat = "+0.00;-0.00;0", Fullformat = "R={0}{unit}")]
    public double? AusgangsHöheÜberNormalNull { get; }

    /// <summary>
    /// Regenwasserabfluss.
    /// </summary>
    [ValueDescription("Regenwasserabfluss Qra", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qra={0}{unit}")]
    public double RegenwasserAbflussQra { get; }
}
