namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher;

/// <summary>
/// Roof drain with connection pressure based on rainfall.
/// </summary>
[System.Serializable]
[System.ComponentModel.DisplayName("Dachablauf (Druckentwässerung)")]
public sealed class Dachablaufdruckentwässerung
    : Roofcomponent
{
    /// <inheritdoc />
#pragma warning disable CS1584, CS1572, CS1573, CS8632
    public Dachablaufdruckentwässerung(
        string abflussbeiwert /* Spitzenabflussbeiwert */,
        double anlaufabfluss /* Anlauf-Abfluss */,
        double anlaufdruck /* Anlauf-Druck */,
        double anteilistzusollvolumenstrom /* Relativer Ist-Abfluss */,
        double festgelegtezuentwässerndefläche /* Niederschlagsfläche */,
        string flanschdichtung /* Flanschdichtung */,
        double geodätischehöhe /* Geodätische Höhe */,
        bool hattrapezblechanschluss /* Trapezblechanschluss */,
        double istabfluss /* Ist-Abfluss */,
        int regendauer /* Regendauer */,
        int regenhäufigkeit /* Wiederkehrzeit */,
        double regenspende /* Berechnungsregenspende */,
        bool sollbeheiztsein /* Soll beheizt sein */,
        bool sollgedämmtsein /* Soll gedämmt sein */,
        double stauhöhemillimeter /* Stauhöhe */,
        double verfügbarerdruck /* Verfügbarer geodätischer Druck */,
        double volumenstromabweichung /* Volumenstrom-Abweichung */,
        // roofcomponent
        double dachfläche /* Dachfläche */,
        string dachflächenbezeichnung /* Dachflächenbezeichnung */,
        double höhedachablaufinzentimeter /* Höhe Dachablauf */,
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
        string ortsKennzeichnungsSystem)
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
            // roofcomponent
            dachfläche,
            dachflächenbezeichnung,
            sollabfluss,
            // fließwegcomponent
            fließwegnummer,
            // component
            höhedachablaufinzentimeter,
            ortsKennzeichnungsSystem)
    {
        Abflussbeiwert = abflussbeiwert;
        AnlaufAbfluss = anlaufabfluss;
        AnlaufDruck = anlaufdruck;
        AnteilIstZuSollVolumenstrom = anteilistzusollvolumenstrom;
        FestgelegteZuEntwässerndeFläche = festgelegtezuentwässerndefläche;
        FlanschDichtung = flanschdichtung;
        GeodätischeHöhe = geodätischehöhe;
        HatTrapezblechAnschluss = hattrapezblechanschluss;
        IstAbfluss = istabfluss;
        Regendauer = regendauer;
        Regenhäufigkeit = regenhäufigkeit;
        Regenspende = regenspende;
        SollBeheiztSein = sollbeheiztsein;
        SollGedämmtSein = sollgedämmtsein;
        StauhöheMilliMeter = stauhöhemillimeter;
        VerfügbarerDruck = verfügbarerdruck;
        VolumenstromAbweichung = volumenstromabweichung;
    }

    /// <inheritdoc />
    public Dachablaufdruckentwässerung(
        // basecomponentdata
        Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentdata,
        // roofcomponent
        double dachfläche /* Dachfläche */,
        string dachflächenbezeichnung /* Dachflächenbezeichnung */,
        // fließwegcomponent
        int fließwegnummer /* Fließwegnummer */,
        // dachablaufdruckentwässerung
        double anlaufabfluss /* Anlauf-Abfluss */,
        double anlaufdruck /* Anlauf-Druck */,
        double geodätischehöhe /* Geodätische Höhe */,
        double anteilistzusollvolumenstrom /* Relativer Ist-Abfluss */,
        double verfügbarerdruck /* Verfügbarer geodätischer Druck */,
        double volumenstromabweichung /* Volumenstrom-Abweichung */,
        bool sollbeheiztsein /* Soll beheizt sein */,
        bool sollgedämmtsein /* Soll gedämmt sein */,
        double höhedachablaufinzentimeter /* Höhe Dachablauf */,
        bool hattrapezblechanschluss /* Trapezblechanschluss */,
        double regenspende /* Berechnungsregenspende */,
        double istabfluss /* Ist-Abfluss */,
        double festgelegtezuentwässerndefläche /* Niederschlagsfläche */,
        int regendauer /* Regendauer */,
        double sollabfluss /* Soll-Abfluss */,
        string abflussbeiwert /* Spitzenabflussbeiwert */,
        double stauhöhemillimeter /* Stauhöhe */,
        int regenhäufigkeit /* Wiederkehrzeit */,
        string flanschdichtung /* Flanschdichtung */)
        : base(
            componentdata,
            // roofcomponent
            dachfläche,
            dachflächenbezeichnung,
            sollabfluss,
            // fließwegcomponent
            fließwegnummer,
            // component
            höhedachablaufinzentimeter)
    {
        AnlaufAbfluss = anlaufabfluss;
        AnlaufDruck = anlaufdruck;
        GeodätischeHöhe = geodätischehöhe;
        AnteilIstZuSollVolumenstrom = anteilistzusollvolumenstrom;
        VerfügbarerDruck = verfügbarerdruck;
        VolumenstromAbweichung = volumenstromabweichung;
        SollBeheiztSein = sollbeheiztsein;
        SollGedämmtSein = sollgedämmtsein;
        HatTrapezblechAnschluss = hattrapezblechanschluss;
        Regenspende = regenspende;
        IstAbfluss = istabfluss;
        FestgelegteZuEntwässerndeFläche = festgelegtezuentwässerndefläche;
        Regendauer = regendauer;
        Abflussbeiwert = abflussbeiwert;
        StauhöheMilliMeter = stauhöhemillimeter;
        Regenhäufigkeit = regenhäufigkeit;
        FlanschDichtung = flanschdichtung;
    }
#pragma warning restore CS1584, CS1572, CS1573, CS8632

    /// <summary>
    /// Peak runoff coefficient.
    /// </summary>
    [ValueDescription("Spitzenabflussbeiwert")]
    public string Abflussbeiwert { get; }

    /// <summary>
    /// Start-up runoff.
    /// </summary>
    [ValueDescription("Anlauf-Abfluss", Unit = "l/s", ValueFormat = "F2")]
    public double AnlaufAbfluss { get; }

    /// <summary>
    /// Start-up pressure.
    /// </summary>
    [ValueDescription("Anlauf-Druck", Unit = "hPa", ValueFormat = "F0")]
    public double AnlaufDruck { get; }

    /// <summary>
    /// Relative actual runoff.
    /// </summary>
    [ValueDescription("Relativer Ist-Abfluss", Unit = "%", ValueFormat = "F2")]
    public double AnteilIstZuSollVolumenstrom { get; }

    /// <summary>
    /// Catchment Area.
    /// </summary>
    [ValueDescription("Niederschlagsfläche", Unit = "m²", ValueFormat = "F0")]
    public double FestgelegteZuEntwässerndeFläche { get; }

    /// <summary>
    /// Flange seal.
    /// </summary>
    [ValueDescription("Flanschdichtung")]
    public string FlanschDichtung { get; }

    /// <summary>
    /// Geodesic elevation.
    /// </summary>
    [ValueDescription("Geodätische Höhe", Unit = "m", ValueFormat = "F2")]
    public double GeodätischeHöhe { get; }

    /// <summary>
    /// Trapezoidal sheet connection.
    /// </summary>
    [ValueDescription("Trapezblechanschluss")]
    public bool HatTrapezblechAnschluss { get; }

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
    /// Should be heated.
    /// </summary>
    [ValueDescription("Soll beheizt sein")]
    public bool SollBeheiztSein { get; }

    /// <summary>
    /// Should be insulated.
    /// </summary>
    [ValueDescription("Soll gedämmt sein")]
    public bool SollGedämmtSein { get; }

    /// <summary>
    /// Stowage height.
    /// </summary>
    [ValueDescription("Stauhöhe", Unit = "mm", ValueFormat = "F0")]
    public double StauhöheMilliMeter { get; }

    /// <summary>
    /// Available geodetic pressure.
    /// </summary>
    [ValueDescription("Verfügbarer geodätischer Druck", Unit = "hPa", ValueFormat = "F0")]
    public double VerfügbarerDruck { get; }

    /// <summary>
    /// Volume flow deviation.
    /// </summary>
    [ValueDescription("Volumenstrom-Abweichung", Unit = "l/s", ValueFormat = "F2")]
    public double VolumenstromAbweichung { get; }
}
