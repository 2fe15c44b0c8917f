namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher;

/// <summary>
/// Emergency outlet.
/// </summary>
[System.Serializable]
public sealed class Notablauf
    : Roofcomponent
{
    /// <inheritdoc />
#pragma warning disable CS1584, CS1572, CS1573, CS8632
    public Notablauf(
        string abflussbeiwert /* Spitzenabflussbeiwert */,
        double anlaufabfluss /* Anlauf-Abfluss */,
        double anteilistzusollvolumenstrom /* Relativer Ist-Abfluss */,
        double festgelegtezuentwässerndefläche /* Niederschlagsfläche */,
        string flanschdichtung1 /* Flanschdichtung 1 */,
        string flanschdichtung2 /* Flanschdichtung 2 */,
        string flanschdichtung3 /* Flanschdichtung 3 */,
        string flanschdichtung4 /* Flanschdichtung 4 */,
        bool hattrapezblechanschluss /* Trapezblechanschluss */,
        double istabfluss /* Ist-Abfluss */,
        bool istnotentwässerungsschutz /* Außergewöhnliches Maß an Schutz */,
        int regendauer /* Regendauer */,
        int regenhäufigkeit /* Wiederkehrzeit */,
        double regenspende /* Berechnungsregenspende */,
        bool sollbeheiztsein /* Soll beheizt sein */,
        bool sollgedämmtsein /* Soll gedämmt sein */,
        double stauhöhemillimeter /* Stauhöhe */,
        double volumenstromabweichung /* Volumenstrom-Abweichung */,
        // roofcomponent
        double dachfläche /* Dachfläche */,
        string dachflächenbezeichnung /* Dachflächenbezeichnung */,
        double höhedachablaufinzentimeter /* Höhe Notablauf */,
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
        AnteilIstZuSollVolumenstrom = anteilistzusollvolumenstrom;
        FestgelegteZuEntwässerndeFläche = festgelegtezuentwässerndefläche;
        FlanschDichtung1 = flanschdichtung1;
        FlanschDichtung2 = flanschdichtung2;
        FlanschDichtung3 = flanschdichtung3;
        FlanschDichtung4 = flanschdichtung4;
        HatTrapezblechAnschluss = hattrapezblechanschluss;
        IstAbfluss = istabfluss;
        IstNotentwässerungsSchutz = istnotentwässerungsschutz;
        Regendauer = regendauer;
        Regenhäufigkeit = regenhäufigkeit;
        Regenspende = regenspende;
        SollBeheiztSein = sollbeheiztsein;
        SollGedämmtSein = sollgedämmtsein;
        StauhöheMilliMeter = stauhöhemillimeter;
        VolumenstromAbweichung = volumenstromabweichung;
    }

    /// <inheritdoc />
    public Notablauf(
        // basecomponentdata
        Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentdata,
        // roofcomponent
        double dachfläche /* Dachfläche */,
        string dachflächenbezeichnung /* Dachflächenbezeichnung */,
        // fließwegcomponent
        int fließwegnummer /* Fließwegnummer */,
        // notablauf
        double anlaufabfluss /* Anlauf-Abfluss */,
        double anteilistzusollvolumenstrom /* Relativer Ist-Abfluss */,
        double volumenstromabweichung /* Volumenstrom-Abweichung */,
        bool sollbeheiztsein /* Soll beheizt sein */,
        bool sollgedämmtsein /* Soll gedämmt sein */,
        double höhedachablaufinzentimeter /* Höhe Notablauf */,
        bool hattrapezblechanschluss /* Trapezblechanschluss */,
        bool istnotentwässerungsschutz /* Außergewöhnliches Maß an Schutz */,
        double regenspende /* Berechnungsregenspende */,
        double istabfluss /* Ist-Abfluss */,
        double festgelegtezuentwässerndefläche /* Niederschlagsfläche */,
        int regendauer /* Regendauer */,
        double sollabfluss /* Soll-Abfluss */,
        string abflussbeiwert /* Spitzenabflussbeiwert */,
        double stauhöhemillimeter /* Stauhöhe */,
        int regenhäufigkeit /* Wiederkehrzeit */,
        string flanschdichtung1 /* Flanschdichtung 1 */,
        string flanschdichtung2 /* Flanschdichtung 2 */,
        string flanschdichtung3 /* Flanschdichtung 3 */,
        string flanschdichtung4 /* Flanschdichtung 4 */)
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
        AnteilIstZuSollVolumenstrom = anteilistzusollvolumenstrom;
        VolumenstromAbweichung = volumenstromabweichung;
        SollBeheiztSein = sollbeheiztsein;
        SollGedämmtSein = sollgedämmtsein;
        HatTrapezblechAnschluss = hattrapezblechanschluss;
        IstNotentwässerungsSchutz = istnotentwässerungsschutz;
        Regenspende = regenspende;
        IstAbfluss = istabfluss;
        FestgelegteZuEntwässerndeFläche = festgelegtezuentwässerndefläche;
        Regendauer = regendauer;
        Abflussbeiwert = abflussbeiwert;
        StauhöheMilliMeter = stauhöhemillimeter;
        Regenhäufigkeit = regenhäufigkeit;
        FlanschDichtung1 = flanschdichtung1;
        FlanschDichtung2 = flanschdichtung2;
        FlanschDichtung3 = flanschdichtung3;
        FlanschDichtung4 = flanschdichtung4;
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
    /// Flange seal 1.
    /// </summary>
    [ValueDescription("Flanschdichtung 1")]
    public string FlanschDichtung1 { get; }

    /// <summary>
    /// Flange seal 2.
    /// </summary>
    [ValueDescription("Flanschdichtung 2")]
    public string FlanschDichtung2 { get; }

    /// <summary>
    /// Flange seal 3.
    /// </summary>
    [ValueDescription("Flanschdichtung 3")]
    public string FlanschDichtung3 { get; }

    /// <summary>
    /// Flange seal 4.
    /// </summary>
    [ValueDescription("Flanschdichtung 4")]
    public string FlanschDichtung4 { get; }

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
    /// Extraordinary level of protection.
    /// </summary>
    [ValueDescription("Außergewöhnliches Maß an Schutz")]
    public bool IstNotentwässerungsSchutz { get; }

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
    [ValueDescription("Berechnungsregenspende", Unit = "l/(s·ha)")]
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
    /// Volume flow deviation.
    /// </summary>
    [ValueDescription("Volumenstrom-Abweichung", Unit = "l/s", ValueFormat = "F2")]
    public double VolumenstromAbweichung { get; }
}
