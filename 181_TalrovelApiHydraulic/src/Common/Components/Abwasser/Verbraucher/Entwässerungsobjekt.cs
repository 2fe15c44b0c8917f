namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher;

/// <summary>
/// Drainage object.
/// </summary>
[System.Serializable]
public sealed class Entwässerungsobjekt
    : Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component
{
    /// <inheritdoc />
#pragma warning disable CS1584, CS1572, CS1573, CS8632
    public Entwässerungsobjekt(
        string abflussberechnung /* Abflussberechnung */,
        double abflusskennzahl /* Abflusskennzahl */,
        double anschlusswert /* Anschlusswert */,
        int fließwegnummer /* Fließweg */,
        string mindestnennweite /* Mindestnennweite */,
        string vorwandsystem /* Vorwandsystem */,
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
        string ortsKennzeichnungsSystem)
        : base(
            ausgelegterartikel,
            artikelnummer,
            bauteilhandle,
            bauteilklasse,
            bauteilsymbol,
            hersteller,
            kurztext1,
            kurztext2,
            bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
    {
        Abflussberechnung = abflussberechnung;
        Abflusskennzahl = abflusskennzahl;
        Anschlusswert = anschlusswert;
        FließwegNummer = fließwegnummer;
        MindestNennweite = mindestnennweite;
        Vorwandsystem = vorwandsystem;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Entwässerungsobjekt" /> class.
    /// </summary>
    /// <param name="componentdata">The componentdata.</param>
    /// <param name="fließwegnummer">The fließwegnummer.</param>
    /// <param name="anschlusswert">The anschlusswert.</param>
    /// <param name="abflussberechnung">The abflussberechnung.</param>
    /// <param name="mindestnennweite">The mindestnennweite.</param>
    /// <param name="vorwandsystem">The vorwandsystem.</param>
    /// <param name="abflusskennzahl">The abflusskennzahl.</param>
    public Entwässerungsobjekt(
        // basecomponentdata
        Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentdata,
        // entwässerungsobjekt
        int fließwegnummer /* Fließweg */,
        double anschlusswert /* Anschlusswert */,
        string abflussberechnung /* Abflussberechnung */,
        string mindestnennweite /* Mindestnennweite */,
        string vorwandsystem /* Vorwandsystem */,
        double abflusskennzahl /* Abflusskennzahl */)
        : base(componentdata)
    {
        FließwegNummer = fließwegnummer;
        Anschlusswert = anschlusswert;
        Abflussberechnung = abflussberechnung;
        MindestNennweite = mindestnennweite;
        Vorwandsystem = vorwandsystem;
        Abflusskennzahl = abflusskennzahl;
    }
#pragma warning restore CS1584, CS1572, CS1573, CS8632

    /// <summary>
    /// Drainage calculation.
    /// </summary>
    [ValueDescription("Abflussberechnung")]
    public string Abflussberechnung { get; }

    /// <summary>
    /// Runoff index.
    /// </summary>
    [ValueDescription("Abflusskennzahl", Fullformat = "K: {0}")]
    public double Abflusskennzahl { get; }

    /// <summary>
    /// Connection rating.
    /// </summary>
    [ValueDescription("Anschlusswert", Unit = "l/s", ValueFormat = "F2", Fullformat = "DU={0}{unit}")]
    public double Anschlusswert { get; }

    /// <summary>
    /// Flow path number.
    /// </summary>
    [ValueDescription("Fließwegnummer", ValueFormat = "F0")]
    public int FließwegNummer { get; }

    /// <summary>
    /// Minimum nominal size.
    /// </summary>
    [ValueDescription("Mindestnennweite", Fullformat = "DN{0}")]
    public string MindestNennweite { get; }

    /// <summary>
    /// Wall system.
    /// </summary>
    [ValueDescription("Vorwandsystem")]
    public string Vorwandsystem { get; }
}
