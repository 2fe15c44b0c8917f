namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

/// <summary>
/// Repräsentiert einen nicht durchflossenen Pufferspeicher.
/// </summary>
[Serializable]
[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:File may only contain a single type", Justification = "Reviewed. Suppression is OK here.")]
[DisplayName("Pufferspeicher (nicht durchflossen)")]
public sealed class PufferspeicherNichtDurchflossen : Allgemein.Component
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="PufferspeicherNichtDurchflossen"/> Klasse.
    /// </summary>
    /// <param name="ausgelegterartikel">Der ausgelegte Artikel.</param>
    /// <param name="artikelnummer">Die Artikelnummer.</param>
    /// <param name="bauteilhandle">Der Bauteilhandle.</param>
    /// <param name="bauteilklasse">Die Bauteilklasse.</param>
    /// <param name="bauteilsymbol">Das Bauteilsymbol.</param>
    /// <param name="hersteller">Der Hersteller.</param>
    /// <param name="kurztext1">Der kurztext1.</param>
    /// <param name="kurztext2">Der kurztext2.</param>
    /// <param name="bauteilid">Die Bauteilid.</param>
    /// <param name="produktlink">Der Produktlink.</param>
    /// <param name="nennweite">Die Nennweite.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="kvswert">Der Kvswert.</param>
    /// <param name="bauteilinhalt">Der Bauteilinhalt.</param>
    /// <param name="ortsKennzeichnungsSystem">Zugehöriger Wert.</param>
    public PufferspeicherNichtDurchflossen(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double leistung, double massenstrom, double rücklauftemperatur, double vorlauftemperatur, double druckverlust, double kvswert, double bauteilinhalt, string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        GesamtFließwegLänge = gesamtfließweglänge;
        RücklaufFließwegLänge = rücklauffließweglänge;
        VorlaufFließwegLänge = vorlauffließweglänge;
        Leistung = leistung;
        Massenstrom = massenstrom;
        RücklaufTemperatur = rücklauftemperatur;
        VorlaufTemperatur = vorlauftemperatur;
        Druckverlust = druckverlust;
        KvsWert = kvswert;
        BauteilInhalt = bauteilinhalt;
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="PufferspeicherNichtDurchflossen"/> Klasse.
    /// </summary>
    /// <param name="componentdata">Die Basis-Komponenten-Daten.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="kvswert">Der Kvswert.</param>
    /// <param name="bauteilinhalt">Der Bauteilinhalt.</param>
    public PufferspeicherNichtDurchflossen(ComponentData componentdata, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double leistung, double massenstrom, double rücklauftemperatur, double vorlauftemperatur, double druckverlust, double kvswert, double bauteilinhalt)
        : base(componentdata)
    {
        GesamtFließwegLänge = gesamtfließweglänge;
        RücklaufFließwegLänge = rücklauffließweglänge;
        VorlaufFließwegLänge = vorlauffließweglänge;
        Leistung = leistung;
        Massenstrom = massenstrom;
        RücklaufTemperatur = rücklauftemperatur;
        VorlaufTemperatur = vorlauftemperatur;
        Druckverlust = druckverlust;
        KvsWert = kvswert;
        BauteilInhalt = bauteilinhalt;
    }

    /// <summary>
    /// Gets bauteilInhalt.
    /// </summary>
    [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F2")]
    public double BauteilInhalt { get; }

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
    [ValueDescription("Rücklauftemperatur", Unit = "°C")]
    public double RücklaufTemperatur { get; }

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
