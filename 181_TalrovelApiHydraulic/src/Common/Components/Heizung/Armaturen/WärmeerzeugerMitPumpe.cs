/*
 * Extends the abstract heat generator with two pump values. Each constructor forwards the twelve
 * inherited generator values, together with either the separate base values or a ComponentData
 * object, to the matching Wärmeerzeuger constructor. It then stores the pressure difference and
 * the flow rate. Both pump values are get-only. The inherited Anlagenvolumen keeps its public
 * setter and can still change after construction. The DisplayName attribute supplies the readable
 * type label.
 */
using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ WärmeerzeugerMitPumpe beschreibt einen Wärmeerzeuger mit einer eingebauten Pumpe.
/// </summary>
[Serializable]
[DisplayName("Wärmeerzeuger mit Pumpe")]
public sealed class WärmeerzeugerMitPumpe : Wärmeerzeuger
{
    #region Konstruktoren

    /// <summary>
    /// The two pump values sit in alphabetical position among the doubles, after
    /// maximumtemperaturregler and sicherheitstemperaturbegrenzung. The base call drops them and
    /// passes the other twelve in the base's own order. All of these are doubles, so a positional
    /// mix-up still compiles.
    /// </summary>
    public WärmeerzeugerMitPumpe(
        double abgabeleistung,
        double benötigteleistung,
        double berechneterücklauftemperatur,
        double druckverlust,
        double inhalt,
        double kvswert,
        double maximumtemperaturregler,
        double pumpendruckdifferenz,
        double sicherheitstemperaturbegrenzung,
        double volumenstrominltrproh,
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
        : base(abgabeleistung, benötigteleistung, berechneterücklauftemperatur, druckverlust, inhalt, kvswert,
            maximumtemperaturregler, sicherheitstemperaturbegrenzung, vorgegebenerücklauftemperatur, vorlauftemperatur,
            zetawert, anlagenvolumen, artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse,
            bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, ortsKennzeichnungsSystem)
    {
        // These assignments run only after the base constructor has set every inherited value.
        PumpenDruckdifferenz = pumpendruckdifferenz;
        // The flow is in litres per hour, not in m³/h as in the valve classes. For example, 1.5
        // m³/h must arrive here as 1500.
        VolumenstromInLtrProH = volumenstrominltrproh;
    }

    /// <summary>
    /// In this variant both pump values follow anlagenvolumen, which differs from the order in the
    /// other constructor.
    /// </summary>
    public WärmeerzeugerMitPumpe(
        ComponentData.ComponentData componentdata,
        double abgabeleistung,
        double benötigteleistung,
        double inhalt,
        double berechneterücklauftemperatur,
        double vorgegebenerücklauftemperatur,
        double druckverlust,
        double zetawert,
        double anlagenvolumen,
        double pumpendruckdifferenz,
        double volumenstrominltrproh,
        double maximumtemperaturregler,
        double sicherheitstemperaturbegrenzung,
        double vorlauftemperatur,
        double kvswert)
        : base(componentdata, abgabeleistung, benötigteleistung, inhalt, berechneterücklauftemperatur,
            vorgegebenerücklauftemperatur, druckverlust, zetawert, anlagenvolumen, maximumtemperaturregler,
            sicherheitstemperaturbegrenzung, vorlauftemperatur, kvswert)
    {
        PumpenDruckdifferenz = pumpendruckdifferenz;
        VolumenstromInLtrProH = volumenstrominltrproh;
    }

    #endregion

    #region Öffentliche Eigenschaften

    /// <summary>
    ///     Die Pumpendruckdifferenz in hPa.
    /// </summary>
    [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
    public double PumpenDruckdifferenz { get; }

    /// <summary>
    ///     Der Volumenstrom in l/h.
    /// </summary>
    [ValueDescription("Pumpenvolumenstrom", Unit = "l/h", ValueFormat = "F2")]
    public double VolumenstromInLtrProH { get; }

    #endregion // Öffentliche Eigenschaften
}
