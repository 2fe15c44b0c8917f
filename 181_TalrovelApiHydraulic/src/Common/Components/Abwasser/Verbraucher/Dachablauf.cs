/*
 * Holds the design data of a roof drain. Roof area, its name, target flow, flow path number and
 * drain height go to Roofcomponent, and seventeen further values are kept in get-only properties:
 * rainfall, flows, back-up height, flange seals, and heating and insulation flags. Both
 * constructors set the same seventeen; the first passes the article and CAD values loose to the
 * base, and the second passes them as one ComponentData. Nothing here derives one value from
 * another, so the actual flow, its ratio to the target and its deviation are stored exactly as the
 * caller gives them.
 */
using System;

using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;

using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
[Serializable]
public sealed class Dachablauf : Roofcomponent
{
    /// <summary>
    /// Takes 34 positional arguments, with doubles, ints and strings side by side. Swapping two of
    /// the same type, such as regendauer and regenhäufigkeit, still compiles and stores wrong data,
    /// so check the order against the assignments below.
    /// </summary>
    public Dachablauf(string abflussbeiwert, double anlaufabfluss, double anteilistzusollvolumenstrom,
        double festgelegtezuentwässerndefläche, string flanschdichtung1, string flanschdichtung2,
        string flanschdichtung3, string flanschdichtung4, bool hattrapezblechanschluss, double istabfluss,
        int regendauer, int regenhäufigkeit, double regenspende, bool sollbeheiztsein, bool sollgedämmtsein,
        double stauhöhemillimeter, double volumenstromabweichung, double dachfläche, string dachflächenbezeichnung,
        double höhedachablaufinzentimeter, double sollabfluss, int fließwegnummer, ArticleNumber artikelnummer,
        string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse,
        string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite,
        string produktlink, string ortsKennzeichnungsSystem)
        : base(artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller,
            kurztext1, kurztext2, nennweite, produktlink, dachfläche, dachflächenbezeichnung, sollabfluss,
            fließwegnummer, höhedachablaufinzentimeter, ortsKennzeichnungsSystem)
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
        Regendauer = regendauer;
        Regenhäufigkeit = regenhäufigkeit;
        Regenspende = regenspende;
        SollBeheiztSein = sollbeheiztsein;
        SollGedämmtSein = sollgedämmtsein;
        StauhöheMilliMeter = stauhöhemillimeter;
        VolumenstromAbweichung = volumenstromabweichung;
    }

    /// <summary>
    /// Uses a different argument order from the first constructor. It passes the base only
    /// componentdata and the five roof values, with no separate ortsKennzeichnungsSystem.
    /// </summary>
    public Dachablauf(ComponentData.ComponentData componentdata, double dachfläche, string dachflächenbezeichnung,
        int fließwegnummer, double anlaufabfluss, double anteilistzusollvolumenstrom,
        double volumenstromabweichung, bool sollbeheiztsein, bool sollgedämmtsein,
        double höhedachablaufinzentimeter, bool hattrapezblechanschluss, double regenspende,
        double istabfluss, double festgelegtezuentwässerndefläche, int regendauer, double sollabfluss,
        string abflussbeiwert, double stauhöhemillimeter, int regenhäufigkeit,
        string flanschdichtung1, string flanschdichtung2, string flanschdichtung3, string flanschdichtung4)
        : base(componentdata, dachfläche, dachflächenbezeichnung, sollabfluss, fließwegnummer,
            höhedachablaufinzentimeter)
    {
        AnlaufAbfluss = anlaufabfluss;
        AnteilIstZuSollVolumenstrom = anteilistzusollvolumenstrom;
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
        FlanschDichtung1 = flanschdichtung1;
        FlanschDichtung2 = flanschdichtung2;
        FlanschDichtung3 = flanschdichtung3;
        FlanschDichtung4 = flanschdichtung4;
    }

    /// <summary>
    /// Kept as text rather than a number, so it is stored and shown without any parsing.
    /// </summary>
    [ValueDescription("Spitzenabflussbeiwert")]
    public string Abflussbeiwert { get; }

    [ValueDescription("Anlauf-Abfluss", Unit = "l/s", ValueFormat = "F2")]
    public double AnlaufAbfluss { get; }

    /// <summary>
    /// Shown with a % unit. The code does not compute it from IstAbfluss and the target flow given
    /// to the base, so the caller must keep it consistent with both.
    /// </summary>
    [ValueDescription("Relativer Ist-Abfluss", Unit = "%", ValueFormat = "F2")]
    public double AnteilIstZuSollVolumenstrom { get; }

    [ValueDescription("Niederschlagsfläche", Unit = "m²", ValueFormat = "F0")]
    public double FestgelegteZuEntwässerndeFläche { get; }

    [ValueDescription("Flanschdichtung 1")]
    public string FlanschDichtung1 { get; }

    [ValueDescription("Flanschdichtung 2")]
    public string FlanschDichtung2 { get; }

    [ValueDescription("Flanschdichtung 3")]
    public string FlanschDichtung3 { get; }

    [ValueDescription("Flanschdichtung 4")]
    public string FlanschDichtung4 { get; }

    /// <summary>
    /// Stored as a flag only, like SollBeheiztSein and SollGedämmtSein; nothing here acts on any of
    /// them.
    /// </summary>
    [ValueDescription("Trapezblechanschluss")]
    public bool HatTrapezblechAnschluss { get; }

    [ValueDescription("Ist-Abfluss", Unit = "l/s", ValueFormat = "F2")]
    public double IstAbfluss { get; }

    /// <summary>
    /// Both Regendauer and Regenhäufigkeit are whole numbers with an F0 format and no unit.
    /// </summary>
    [ValueDescription("Regendauer", ValueFormat = "F0")]
    public int Regendauer { get; }

    /// <summary>
    /// Displayed as Wiederkehrzeit, not under its property name.
    /// </summary>
    [ValueDescription("Wiederkehrzeit", ValueFormat = "F0")]
    public int Regenhäufigkeit { get; }

    /// <summary>
    /// Has no unit or value format in its attribute, unlike the other numeric values here.
    /// </summary>
    [ValueDescription("Berechnungsregenspende")]
    public double Regenspende { get; }

    [ValueDescription("Soll beheizt sein")]
    public bool SollBeheiztSein { get; }

    [ValueDescription("Soll gedämmt sein")]
    public bool SollGedämmtSein { get; }

    [ValueDescription("Stauhöhe", Unit = "mm", ValueFormat = "F0")]
    public double StauhöheMilliMeter { get; }

    [ValueDescription("Volumenstrom-Abweichung", Unit = "l/s", ValueFormat = "F2")]
    public double VolumenstromAbweichung { get; }
}
}
