namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

/// <summary>
/// Enthält Daten eines Heizkörpers.
/// </summary>
[Serializable]
public sealed class Heizkörper : Component
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="Heizkörper"/> Klasse.
    /// </summary>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="etage">Die etage.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="heizflächenbeschreibung">Die Heizflächenbeschreibung.</param>
    /// <param name="heizflächendokument">Die Heizflächendokument.</param>
    /// <param name="heizflächennummer">Die Heizflächennummer.</param>
    /// <param name="heizkörperhöheinmillimeter">Die Heizkörperhöhe in Millimeter.</param>
    /// <param name="heizkörperlängeinmillimeter">Die Heizkörperlänge in Millimeter.</param>
    /// <param name="heizkörpertiefeinmillimeter">Die Heizkörpertiefe in Millimeter.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="kvswert">Der KvsWert.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="raumbezeichnung">Die Raumbezeichnung.</param>
    /// <param name="raumnummer">Die Raumnummer.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="zetawert">Der Zetawert.</param>
    /// <param name="artikelnummer">Die Artikelnummer.</param>
    /// <param name="ausgelegterartikel">Der ausgelegte Artikel.</param>
    /// <param name="bauteilhandle">Der Bauteilhandle.</param>
    /// <param name="bauteilid">Die Bauteilid.</param>
    /// <param name="bauteilklasse">Die Bauteilklasse.</param>
    /// <param name="bauteilsymbol">Das Bauteilsymbol.</param>
    /// <param name="hersteller">Der Hersteller.</param>
    /// <param name="kurztext1">Der kurztext1.</param>
    /// <param name="kurztext2">Der kurztext2.</param>
    /// <param name="nennweite">Die Nennweite.</param>
    /// <param name="produktlink">Der Produktlink.</param>
    /// <param name="ortsKennzeichnungsSystem">Zugehöriger Wert.</param>
    public Heizkörper(double druckverlust, string etage, double gesamtfließweglänge, string heizflächenbeschreibung, string heizflächendokument, string heizflächennummer, double heizkörperhöheinmillimeter, double heizkörperlängeinmillimeter, double heizkörpertiefeinmillimeter, double inhalt, double kvswert, double leistung, double massenstrom, string raumbezeichnung, string raumnummer, double rücklauffließweglänge, double rücklauftemperatur, double vorlauffließweglänge, double vorlauftemperatur, double zetawert, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        Druckverlust = druckverlust;
        Etage = etage;
        GesamtFließwegLänge = gesamtfließweglänge;
        HeizflächenBeschreibung = heizflächenbeschreibung;
        HeizflächenDokument = heizflächendokument;
        Heizflächennummer = heizflächennummer;
        HeizkörperHöheInMilliMeter = heizkörperhöheinmillimeter;
        HeizkörperLängeInMilliMeter = heizkörperlängeinmillimeter;
        HeizkörperTiefeInMilliMeter = heizkörpertiefeinmillimeter;
        Inhalt = inhalt;
        KvsWert = kvswert;
        Leistung = leistung;
        Massenstrom = massenstrom;
        Raumbezeichnung = raumbezeichnung;
        Raumnummer = raumnummer;
        RücklaufFließwegLänge = rücklauffließweglänge;
        RücklaufTemperatur = rücklauftemperatur;
        VorlaufFließwegLänge = vorlauffließweglänge;
        VorlaufTemperatur = vorlauftemperatur;
        ZetaWert = zetawert;
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="Heizkörper"/> Klasse.
    /// </summary>
    /// <param name="componentdata">Die Basis-Komponenten-Daten.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="heizflächenbeschreibung">Die Heizflächenbeschreibung.</param>
    /// <param name="druckverlust">Der Druck als verlust.</param>
    /// <param name="zetawert">Der Zetawert.</param>
    /// <param name="heizflächendokument">Das Heizflächendokument.</param>
    /// <param name="etage">Die Etage.</param>
    /// <param name="heizflächennummer">Die Heizflächennummer.</param>
    /// <param name="raumbezeichnung">Die Raumbezeichnung.</param>
    /// <param name="raumnummer">Die Raumnummer.</param>
    /// <param name="heizkörperhöheinmillimeter">Die Heizkörperhöheinmillimeter.</param>
    /// <param name="heizkörperlängeinmillimeter">Die Heizkörperlängeinmillimeter.</param>
    /// <param name="heizkörpertiefeinmillimeter">Die Heizkörpertiefeinmillimeter.</param>
    /// <param name="kvswert">Der Kvswert.</param>
    public Heizkörper(ComponentData componentdata, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double inhalt, double leistung, double massenstrom, double rücklauftemperatur, double vorlauftemperatur, string heizflächenbeschreibung, double druckverlust, double zetawert, string heizflächendokument, string etage, string heizflächennummer, string raumbezeichnung, string raumnummer, double heizkörperhöheinmillimeter, double heizkörperlängeinmillimeter, double heizkörpertiefeinmillimeter, double kvswert)
        : base(componentdata)
    {
        GesamtFließwegLänge = gesamtfließweglänge;
        RücklaufFließwegLänge = rücklauffließweglänge;
        VorlaufFließwegLänge = vorlauffließweglänge;
        Inhalt = inhalt;
        Leistung = leistung;
        Massenstrom = massenstrom;
        RücklaufTemperatur = rücklauftemperatur;
        VorlaufTemperatur = vorlauftemperatur;
        HeizflächenBeschreibung = heizflächenbeschreibung;
        Druckverlust = druckverlust;
        ZetaWert = zetawert;
        HeizflächenDokument = heizflächendokument;
        Etage = etage;
        Heizflächennummer = heizflächennummer;
        Raumbezeichnung = raumbezeichnung;
        Raumnummer = raumnummer;
        HeizkörperHöheInMilliMeter = heizkörperhöheinmillimeter;
        HeizkörperLängeInMilliMeter = heizkörperlängeinmillimeter;
        HeizkörperTiefeInMilliMeter = heizkörpertiefeinmillimeter;
        KvsWert = kvswert;
    }

    /// <summary>
    /// Gets druckverlust.
    /// </summary>
    [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
    public double Druckverlust { get; }

    /// <summary>
    /// Gets the etage.
    /// </summary>
    [ValueDescription("Etage")]
    public string Etage { get; }

    /// <summary>
    /// Gets gesamtfließwegLänge.
    /// </summary>
    [ValueDescription("Fließweglänge Gesamt", Unit = "m", ValueFormat = "F2")]
    public double GesamtFließwegLänge { get; }

    /// <summary>
    /// Gets the heizflächen beschreibung.
    /// </summary>
    [ValueDescription("Beschreibung")]
    public string HeizflächenBeschreibung { get; }

    /// <summary>
    /// Gets the heizflächen dokument.
    /// </summary>
    [ValueDescription("Heizflächendokument")]
    public string HeizflächenDokument { get; }

    /// <summary>
    /// Gets the heizflächennummer.
    /// </summary>
    [ValueDescription("Heizflächennummer")]
    public string Heizflächennummer { get; }

    /// <summary>
    /// Gets heizkörperHöheInMilliMeter.
    /// </summary>
    [ValueDescription("Höhe", Unit = "mm", ValueFormat = "F0")]
    public double HeizkörperHöheInMilliMeter { get; }

    /// <summary>
    /// Gets heizkörperLängeInMilliMeter.
    /// </summary>
    [ValueDescription("Länge", Unit = "mm", ValueFormat = "F0")]
    public double HeizkörperLängeInMilliMeter { get; }

    /// <summary>
    /// Gets heizkörperTiefeInMilliMeter.
    /// </summary>
    [ValueDescription("Tiefe", Unit = "mm", ValueFormat = "F0")]
    public double HeizkörperTiefeInMilliMeter { get; }

    /// <summary>
    /// Gets inhalt.
    /// </summary>
    [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
    public double Inhalt { get; }

    /// <summary>
    /// Gets kvsWert.
    /// </summary>
    [ValueDescription("Kv-Wert", ValueFormat = "F2")]
    public double KvsWert { get; }

    /// <summary>
    /// Gets leistung.
    /// </summary>
    [ValueDescription("Leistung", Unit = "W", ValueFormat = "F0")]
    public double Leistung { get; }

    /// <summary>
    /// Gets the Massenstrom.
    /// </summary>
    [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F1")]
    public double Massenstrom { get; }

    /// <summary>
    /// Gets raumbezeichnung.
    /// </summary>
    [ValueDescription("Raumbezeichnung")]
    public string Raumbezeichnung { get; }

    /// <summary>
    /// Gets the raumnummer.
    /// </summary>
    [ValueDescription("Raumnummer")]
    public string Raumnummer { get; }

    /// <summary>
    /// Gets rücklaufFließwegLänge.
    /// </summary>
    [ValueDescription("Fließweglänge Rücklauf", Unit = "m", ValueFormat = "F2")]
    public double RücklaufFließwegLänge { get; }

    /// <summary>
    /// Gets rücklaufTemperatur.
    /// </summary>
    [ValueDescription("Rücklauftemperatur")]
    public double RücklaufTemperatur { get; }

    /// <summary>
    /// Gets vorlaufFließwegLänge.
    /// </summary>
    [ValueDescription("Fließweglänge Vorlauf", Unit = "m", ValueFormat = "F2")]
    public double VorlaufFließwegLänge { get; }

    /// <summary>
    /// Gets vorlaufTemperatur.
    /// </summary>
    [ValueDescription("Vorlauftemperatur")]
    public double VorlaufTemperatur { get; }

    /// <summary>
    /// Gets zetawert.
    /// </summary>
    [ValueDescription("Zeta-Wert", ValueFormat = "F1")]
    public double ZetaWert { get; }
}
