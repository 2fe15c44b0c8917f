namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

/// <summary>
/// Enthält Daten einer Fußbodenheizung.
/// </summary>
[Serializable]
public sealed class Fußbodenheizung : Component
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="Fußbodenheizung"/> Klasse. 
    /// </summary>
    /// <param name="ausgelegterartikel">Der ausgelegte Artikel.</param>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="etage">Die etage.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="heizflächenbeschreibung">Die Heizflächenbeschreibung.</param>
    /// <param name="heizflächendokument">Die Heizflächendokument.</param>
    /// <param name="heizflächennummer">Die Heizflächennummer.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="innendurchmesserinmillimeter">Der Innendurchmesser in Millimeter.</param>
    /// <param name="länge">Die Länge.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="raumbezeichnung">Die Raumbezeichnung.</param>
    /// <param name="raumnummer">Die Raumnummer.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="rwertinhpaprom">Der Rwert in HPa pro M.</param>
    /// <param name="verlegeabstandaz">Der Verlegeabstand a-z.</param>
    /// <param name="verlegeabstandrz">Der Verlegeabstand r-z.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="artikelnummer">Die Artikelnummer.</param>
    /// <param name="bauteilhandle">Der bauteilhandle.</param>
    /// <param name="bauteilid">Die bauteilid.</param>
    /// <param name="bauteilklasse">Die bauteilklasse.</param>
    /// <param name="bauteilsymbol">Das bauteilsymbol.</param>
    /// <param name="hersteller">Der hersteller.</param>
    /// <param name="kurztext1">Der kurztext1.</param>
    /// <param name="kurztext2">Der kurztext2.</param>
    /// <param name="nennweite">Die nennweite.</param>
    /// <param name="produktlink">Der Produktlink.</param>
    /// <param name="ortsKennzeichnungsSystem">Zugehöriger Wert.</param>
    public Fußbodenheizung(string ausgelegterartikel, double druckverlust, string etage, double gesamtfließweglänge, string heizflächenbeschreibung, string heizflächendokument, string heizflächennummer, double inhalt, double innendurchmesserinmillimeter, double länge, double leistung, double massenstrom, string raumbezeichnung, string raumnummer, double rücklauffließweglänge, double rücklauftemperatur, double rwertinhpaprom, int verlegeabstandaz, int verlegeabstandrz, double vorlauffließweglänge, double vorlauftemperatur, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        AusgelegterArtikel = ausgelegterartikel;
        Druckverlust = druckverlust;
        Etage = etage;
        GesamtFließwegLänge = gesamtfließweglänge;
        HeizflächenBeschreibung = heizflächenbeschreibung;
        HeizflächenDokument = heizflächendokument;
        Heizflächennummer = heizflächennummer;
        Inhalt = inhalt;
        InnendurchmesserInMilliMeter = innendurchmesserinmillimeter;
        Länge = länge;
        Leistung = leistung;
        Massenstrom = massenstrom;
        Raumbezeichnung = raumbezeichnung;
        Raumnummer = raumnummer;
        RücklaufFließwegLänge = rücklauffließweglänge;
        RücklaufTemperatur = rücklauftemperatur;
        RWertInHPaProM = rwertinhpaprom;
        VerlegeabstandAz = verlegeabstandaz;
        VerlegeabstandRz = verlegeabstandrz;
        VorlaufFließwegLänge = vorlauffließweglänge;
        VorlaufTemperatur = vorlauftemperatur;
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="Fußbodenheizung"/> Klasse.
    /// </summary>
    /// <param name="componentData">Die Basis-Komponenten-Daten.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="länge">Die Länge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="verlegeabstandaz">Der Verlegeabstand A-Z.</param>
    /// <param name="verlegeabstandrz">Der Verlegeabstand R-Z.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="ausgelegterartikel">Der ausgelegte Artikel.</param>
    /// <param name="heizflächenbeschreibung">Die Heizflächenbeschreibung.</param>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="heizflächendokument">Das Heizflächendokument.</param>
    /// <param name="etage">Die Etage.</param>
    /// <param name="heizflächennummer">Die Heizflächennummer.</param>
    /// <param name="raumbezeichnung">Die Raumbezeichnung.</param>
    /// <param name="raumnummer">Die Raumnummer.</param>
    /// <param name="innendurchmesserinmillimeter">Der Innendurchmesser.</param>
    /// <param name="rwertinhpaprom">Der R-Wert.</param>
    public Fußbodenheizung(ComponentData componentData, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double länge, double inhalt, double leistung, double massenstrom, double rücklauftemperatur, int verlegeabstandaz, int verlegeabstandrz, double vorlauftemperatur, string ausgelegterartikel, string heizflächenbeschreibung, double druckverlust, string heizflächendokument, string etage, string heizflächennummer, string raumbezeichnung, string raumnummer, double innendurchmesserinmillimeter, double rwertinhpaprom)
        : base(componentData)
    {
        GesamtFließwegLänge = gesamtfließweglänge;
        RücklaufFließwegLänge = rücklauffließweglänge;
        VorlaufFließwegLänge = vorlauffließweglänge;
        Länge = länge;
        Inhalt = inhalt;
        Leistung = leistung;
        Massenstrom = massenstrom;
        RücklaufTemperatur = rücklauftemperatur;
        VerlegeabstandAz = verlegeabstandaz;
        VerlegeabstandRz = verlegeabstandrz;
        VorlaufTemperatur = vorlauftemperatur;
        AusgelegterArtikel = ausgelegterartikel;
        HeizflächenBeschreibung = heizflächenbeschreibung;
        Druckverlust = druckverlust;
        HeizflächenDokument = heizflächendokument;
        Etage = etage;
        Heizflächennummer = heizflächennummer;
        Raumbezeichnung = raumbezeichnung;
        Raumnummer = raumnummer;
        InnendurchmesserInMilliMeter = innendurchmesserinmillimeter;
        RWertInHPaProM = rwertinhpaprom;
    }

    /// <summary>
    /// Gets the ausgelegter artikel.
    /// </summary>
    [ValueDescription("Artikel", Visibility = ValueVisibility.Private)]
    public string AusgelegterArtikel { get; }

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
    /// Gets inhalt.
    /// </summary>
    [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
    public double Inhalt { get; }

    /// <summary>
    /// Gets innendurchmesserInMilliMeter.
    /// </summary>
    [ValueDescription("Innendurchmesser", Unit = "mm", ValueFormat = "F0", Fullformat = "di: {0}{unit}")]
    public double InnendurchmesserInMilliMeter { get; }

    /// <summary>
    /// Gets länge.
    /// </summary>
    [ValueDescription("Heizkreislänge", Unit = "m", ValueFormat = "F2")]
    public double Länge { get; }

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
    [ValueDescription("Rücklauftemperatur", Unit = "°C")]
    public double RücklaufTemperatur { get; }

    /// <summary>
    /// Gets rWertInHPaProM.
    /// </summary>
    [ValueDescription("R-Wert", Unit = "hPa/m", ValueFormat = "F2")]
    public double RWertInHPaProM { get; }

    /// <summary>
    /// Gets verlegeabstandAz.
    /// </summary>
    [ValueDescription("Verlegeabstand-AZ")]
    public int VerlegeabstandAz { get; }

    /// <summary>
    /// Gets the verlegeabstandRz.
    /// </summary>
    [ValueDescription("Verlegeabstand-RZ")]
    public int VerlegeabstandRz { get; }

    /// <summary>
    /// Gets vorlaufFließwegLänge.
    /// </summary>
    [ValueDescription("Fließweglänge Vorlauf", Unit = "m", ValueFormat = "F2")]
    public double VorlaufFließwegLänge { get; }

    /// <summary>
    /// Gets vorlaufTemperatur.
    /// </summary>
    [ValueDescription("Vorlauftemperatur", Unit = "°C")]
    public double VorlaufTemperatur { get; }
}
