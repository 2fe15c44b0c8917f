namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

using System.Diagnostics.CodeAnalysis;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

/// <summary>
/// Basisklasse für einen thermischen Verbraucher mit kv- oder Zeta-Wert.
/// </summary>
[Serializable]
[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:File may only contain a single type", Justification = "Reviewed. Suppression is OK here.")]
public abstract class ThermischerVerbraucherMitKvOderZetaWert : Component
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ThermischerVerbraucherMitKvOderZetaWert"/> Klasse.
    /// </summary>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="kvswert">Der Kvswert.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="zetawert">Der ZetaWert.</param>
    /// <param name="artikelnummer">Die Artikelnummer.</param>
    /// <param name="ausgelegterartikel">Der ausgelegte Artikel.</param>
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
    protected ThermischerVerbraucherMitKvOderZetaWert(double druckverlust, double gesamtfließweglänge, double inhalt, double kvswert, double leistung, double massenstrom, double rücklauffließweglänge, double rücklauftemperatur, double vorlauffließweglänge, double vorlauftemperatur, double zetawert, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        Druckverlust = druckverlust;
        GesamtFließwegLänge = gesamtfließweglänge;
        Inhalt = inhalt;
        KvsWert = kvswert;
        Leistung = leistung;
        Massenstrom = massenstrom;
        RücklaufFließwegLänge = rücklauffließweglänge;
        RücklaufTemperatur = rücklauftemperatur;
        VorlaufFließwegLänge = vorlauffließweglänge;
        VorlaufTemperatur = vorlauftemperatur;
        ZetaWert = zetawert;
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ThermischerVerbraucherMitKvOderZetaWert"/> Klasse.
    /// </summary>
    /// <param name="componentdata">Die Basis-Komponenten-Daten.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauftemperatur">Die rücklauftemperatur.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="druckverlust">Der Druck als Verlust.</param>
    /// <param name="zetawert">Der Zetawert.</param>
    /// <param name="kvswert">Der Kvswert.</param>
    protected ThermischerVerbraucherMitKvOderZetaWert(ComponentData componentdata, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double inhalt, double leistung, double massenstrom, double rücklauftemperatur, double vorlauftemperatur, double druckverlust, double zetawert, double kvswert)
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
        Druckverlust = druckverlust;
        ZetaWert = zetawert;
        KvsWert = kvswert;
    }

    /// <summary>
    /// Gets druckverlust.
    /// </summary>
    [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
    public double Druckverlust { get; }

    /// <summary>
    /// Gets gesamtfließwegLänge.
    /// </summary>
    [ValueDescription("Fließweglänge Gesamt", Unit = "m", ValueFormat = "F2")]
    public double GesamtFließwegLänge { get; }

    /// <summary>
    /// Gets inhalt.
    /// </summary>
    [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
    public double Inhalt { get; }

    /// <summary>
    /// Gets kvsWert.
    /// </summary>
    [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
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
