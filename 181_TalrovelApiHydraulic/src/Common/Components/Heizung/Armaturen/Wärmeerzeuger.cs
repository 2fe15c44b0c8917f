using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ Wärmeerzeuger beschreibt einen Wärmeerzeuger in der Heizungstechnik.
///     Wärmeerzeuger sind Bauteile, die den Heizungsanlagen Wärme zur Verfügung stellen.
/// </summary>
[Serializable]
public abstract class Wärmeerzeuger : Component
{
    #region Konstruktoren

    protected Wärmeerzeuger(
        double abgabeleistung,
        double benötigteleistung,
        double berechneterücklauftemperatur,
        double druckverlust,
        double inhalt,
        double kvswert,
        double maximumtemperaturregler,
        double sicherheitstemperaturbegrenzung,
        double vorgegebenerücklauftemperatur,
        double vorlauftemperatur,
        double zetawert,
        double anlagenvolumen,
        ArticleNumber artikelnummer,
        string ausgelegterartikel,
        CadHandle bauteilhandle,
        string bauteilid,
        string bauteilklasse,
        string bauteilsymbol,
        ManufacturerId hersteller,
        string kurztext1,
        string kurztext2,
        int nennweite,
        string produktlink,
        string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1,
            kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        AbgabeLeistung = abgabeleistung;
        BenötigteLeistung = benötigteleistung;
        BerechneteRücklaufTemperatur = berechneterücklauftemperatur;
        Druckverlust = druckverlust;
        Inhalt = inhalt;
        KvsWert = kvswert;
        MaximumTemperaturregler = maximumtemperaturregler;
        SicherheitsTemperaturBegrenzung = sicherheitstemperaturbegrenzung;
        VorgegebeneRücklaufTemperatur = vorgegebenerücklauftemperatur;
        VorlaufTemperatur = vorlauftemperatur;
        ZetaWert = zetawert;
        Anlagenvolumen = anlagenvolumen;
    }

    protected Wärmeerzeuger(
        ComponentData.ComponentData componentdata,
        double abgabeleistung,
        double benötigteleistung,
        double inhalt,
        double berechneterücklauftemperatur,
        double vorgegebenerücklauftemperatur,
        double druckverlust,
        double zetawert,
        double anlagenvolumen,
        double maximumtemperaturregler,
        double sicherheitstemperaturbegrenzung,
        double vorlauftemperatur,
        double kvswert)
        : base(componentdata)
    {
        AbgabeLeistung = abgabeleistung;
        BenötigteLeistung = benötigteleistung;
        Inhalt = inhalt;
        BerechneteRücklaufTemperatur = berechneterücklauftemperatur;
        VorgegebeneRücklaufTemperatur = vorgegebenerücklauftemperatur;
        Druckverlust = druckverlust;
        ZetaWert = zetawert;
        Anlagenvolumen = anlagenvolumen;
        MaximumTemperaturregler = maximumtemperaturregler;
        SicherheitsTemperaturBegrenzung = sicherheitstemperaturbegrenzung;
        VorlaufTemperatur = vorlauftemperatur;
        KvsWert = kvswert;
    }

    #endregion

    #region Öffentliche Eigenschaften

    /// <summary>
    ///     Die Abgabeleistung in KW.
    /// </summary>
    [ValueDescription("Abgabeleistung", Unit = "KW", ValueFormat = "F1")]
    public double AbgabeLeistung { get; }

    /// <summary>
    ///     Die benötigte Leistung in KW.
    /// </summary>
    [ValueDescription("Benötigte Leistung", Unit = "KW", ValueFormat = "F1")]
    public double BenötigteLeistung { get; }

    /// <summary>
    ///     Die berechnete tatsächliche Rücklauftemperatur in Grad Celsius.
    /// </summary>
    [ValueDescription("Tatsächliche Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
    public double BerechneteRücklaufTemperatur { get; }

    /// <summary>
    ///     Der Druckverlust in hPa.
    /// </summary>
    [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
    public double Druckverlust { get; }

    /// <summary>
    ///     Der Inhalt des Wärmeerzeugers in Litern.
    /// </summary>
    [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
    public double Inhalt { get; }

    /// <summary>
    ///     Der Kv-Wert.
    /// </summary>
    [ValueDescription("Kv-Wert", ValueFormat = "F2")]
    public double KvsWert { get; }

    /// <summary>
    ///     Die maximale Temperatur des Temperaturreglers in Grad Celsius
    /// </summary>
    [ValueDescription("Max. Temperaturregler", Unit = "°C", ValueFormat = "F1")]
    public double MaximumTemperaturregler { get; }

    /// <summary>
    ///     Der Sicherheitstemperaturbegrenzer des Wärmeerzeugers in Grad Celsius.
    /// </summary>
    [ValueDescription("Sicherheitstemperaturbegrenzer", Unit = "°C", ValueFormat = "F1")]
    public double SicherheitsTemperaturBegrenzung { get; }

    /// <summary>
    ///     Die vorgegebene Rücklauftemperatur in Grad Celsius.
    /// </summary>
    [ValueDescription("Vorgegebene Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
    public double VorgegebeneRücklaufTemperatur { get; }

    /// <summary>
    ///     Die Vorlauftemperatur in Grad Celsius.
    /// </summary>
    [ValueDescription("Vorlauftemperatur", Unit = "°C", ValueFormat = "F1")]
    public double VorlaufTemperatur { get; }

    /// <summary>
    ///     Der Zeta-Wert des Wärmeerzeugers.
    /// </summary>
    [ValueDescription("Zeta-Wert", ValueFormat = "F1")]
    public double ZetaWert { get; }

    #endregion // Öffentliche Eigenschaften

    /// <summary>
    ///     Das Anlagenvolumen in Litern.
    /// </summary>
    [ValueDescription("Anlagenvolumen", Unit = "l", ValueFormat = "F0")]
    public double Anlagenvolumen
    {
        get;
        set;
    }
}
