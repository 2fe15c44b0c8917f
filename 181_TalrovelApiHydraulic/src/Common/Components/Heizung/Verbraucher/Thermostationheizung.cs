namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

/// <summary>
/// Repräsentiert eine Thermostationheizung.
/// </summary>
[Serializable]
[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:File may only contain a single type", Justification = "Reviewed. Suppression is OK here.")]
[DisplayName("Thermostation (Heizung)")]
public sealed class Thermostationheizung : Allgemein.Component
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="Thermostationheizung"/> Klasse.
    /// </summary>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="hatüberströmventil">Hat Überströmventil.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="pwhleistunginwatt">PWH Leistung in Watt.</param>
    /// <param name="pwhtemperatur">PWH-Temperatur in Grad Celsius.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="spitzendurchlussinltrpros">Der Spitzendurchlaß in Liter pro s.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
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
    public Thermostationheizung(double druckverlust, double gesamtfließweglänge, bool hatüberströmventil, double inhalt, double leistung, double massenstrom, double pwhleistunginwatt, double pwhtemperatur, double rücklauffließweglänge, double rücklauftemperatur, double spitzendurchlussinltrpros, double vorlauffließweglänge, double vorlauftemperatur, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        Druckverlust = druckverlust;
        GesamtFließwegLänge = gesamtfließweglänge;
        HatÜberströmventil = hatüberströmventil;
        Inhalt = inhalt;
        Leistung = leistung;
        Massenstrom = massenstrom;
        PwhLeistungInWatt = pwhleistunginwatt;
        PwhTemperatur = pwhtemperatur;
        RücklaufFließwegLänge = rücklauffließweglänge;
        RücklaufTemperatur = rücklauftemperatur;
        SpitzendurchlussInLtrProS = spitzendurchlussinltrpros;
        VorlaufFließwegLänge = vorlauffließweglänge;
        VorlaufTemperatur = vorlauftemperatur;
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="Thermostationheizung"/> Klasse.
    /// </summary>
    /// <param name="componentdata">Die Basis-Komponenten-Daten.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="hatüberströmventil">Hat Überströmventil.</param>
    /// <param name="pwhtemperatur">PWH-Temperatur.</param>
    /// <param name="spitzendurchlussinltrpros">Der Spitzendurchlass in L/s.</param>
    /// <param name="pwhleistunginwatt">TWE-Leistung in W.</param>
    public Thermostationheizung(ComponentData componentdata, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double inhalt, double leistung, double massenstrom, double vorlauftemperatur, double druckverlust, double rücklauftemperatur, bool hatüberströmventil, double pwhtemperatur, double spitzendurchlussinltrpros, double pwhleistunginwatt)
        : base(componentdata)
    {
        GesamtFließwegLänge = gesamtfließweglänge;
        RücklaufFließwegLänge = rücklauffließweglänge;
        VorlaufFließwegLänge = vorlauffließweglänge;
        Inhalt = inhalt;
        Leistung = leistung;
        Massenstrom = massenstrom;
        VorlaufTemperatur = vorlauftemperatur;
        Druckverlust = druckverlust;
        RücklaufTemperatur = rücklauftemperatur;
        HatÜberströmventil = hatüberströmventil;
        PwhTemperatur = pwhtemperatur;
        SpitzendurchlussInLtrProS = spitzendurchlussinltrpros;
        PwhLeistungInWatt = pwhleistunginwatt;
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
    /// Gets a value indicating whether hat Überströmventil.
    /// </summary>
    [ValueDescription("Überströmventil")]
    public bool HatÜberströmventil { get; }

    /// <summary>
    /// Gets inhalt.
    /// </summary>
    [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
    public double Inhalt { get; }

    /// <summary>
    /// Gets leistung.
    /// </summary>
    [ValueDescription("Leistung", Unit = "KW", ValueFormat = "F0")]
    public double Leistung { get; }

    /// <summary>
    /// Gets the Massenstrom.
    /// </summary>
    [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F0")]
    public double Massenstrom { get; }

    /// <summary>
    /// Gets leistung Pwh.
    /// </summary>
    [ValueDescription("TWE-Leistung", Unit = "W", ValueFormat = "F0")]
    public double PwhLeistungInWatt { get; }

    /// <summary>
    /// Gets pwhTemperatur.
    /// </summary>
    [ValueDescription("PWH-Temperatur", Unit = "°C", ValueFormat = "F1")]
    public double PwhTemperatur { get; }

    /// <summary>
    /// Gets rücklaufFließwegLänge.
    /// </summary>
    [ValueDescription("Fließweglänge Rücklauf", Unit = "m", ValueFormat = "F2")]
    public double RücklaufFließwegLänge { get; }

    /// <summary>
    /// Gets rücklaufTemperatur.
    /// </summary>
    [ValueDescription("Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
    public double RücklaufTemperatur { get; }

    /// <summary>
    /// Gets spitzendurchlussInLtrProS.
    /// </summary>
    [ValueDescription("Spitzendurchfluss", Unit = "l/s", ValueFormat = "F2")]
    public double SpitzendurchlussInLtrProS { get; }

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
