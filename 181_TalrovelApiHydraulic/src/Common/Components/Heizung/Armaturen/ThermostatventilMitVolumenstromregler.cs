using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ ThermostatventilMitVolumenstromregler beschreibt einen Thermostat in der Heizungstechnik.
///     Das Thermostatventil wird verwendet, um den Volumenstrom auf der Heizungsseite zu regeln.
/// </summary>
[Serializable]
[DisplayName("Thermostatventil mit Volumenstromregler")]
public sealed class ThermostatventilMitVolumenstromregler : Allgemein.Component
{
    #region Konstruktoren

    public ThermostatventilMitVolumenstromregler(
        double istdruckverlust,
        double kvwertsoll,
        double maximalerdifferenzdruck,
        double maximalervolumenstrom,
        double minimalervolumenstrom,
        string ventileinstellung,
        double xpBand,
        double wirkdruck,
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
        IstDruckVerlust = istdruckverlust;
        KvWertSoll = kvwertsoll;
        MaximalerDifferenzDruck = maximalerdifferenzdruck;
        MaximalerVolumenstrom = maximalervolumenstrom;
        MinimalerVolumenstrom = minimalervolumenstrom;
        Ventileinstellung = ventileinstellung;
        XpBand = xpBand;
        Wirkdruck = wirkdruck;
    }

    public ThermostatventilMitVolumenstromregler(
        ComponentData.ComponentData componentdata,
        string ventileinstellung,
        double xpBand,
        double istdruckverlust,
        double kvwertsoll,
        double maximalerdifferenzdruck,
        double maximalervolumenstrom,
        double minimalervolumenstrom,
        double wirkdruck)
        : base(componentdata)
    {
        Ventileinstellung = ventileinstellung;
        XpBand = xpBand;
        IstDruckVerlust = istdruckverlust;
        KvWertSoll = kvwertsoll;
        MaximalerDifferenzDruck = maximalerdifferenzdruck;
        MaximalerVolumenstrom = maximalervolumenstrom;
        MinimalerVolumenstrom = minimalervolumenstrom;
        Wirkdruck = wirkdruck;
    }

    #endregion

    #region Öffentliche Eigenschaften

    /// <summary>
    ///     Druckverlust des Ventils in hPa.
    /// </summary>
    [ValueDescription("Ist-Druckverl.", ValueFormat = "F1")]
    public double IstDruckVerlust { get; }

    /// <summary>
    ///     Der Kv-Wert, welcher eingestellt wird. Hierüber wird der Volumenstrom bestimmt.
    /// </summary>
    [ValueDescription("Kv-Soll", Unit = "m³/h", ValueFormat = "F2")]
    public double KvWertSoll { get; }

    /// <summary>
    ///     Der maximale Differenzdruck in hPa.
    /// </summary>
    [ValueDescription("Max Differenzdr.", Unit = "hPa")]
    public double MaximalerDifferenzDruck { get; }

    /// <summary>
    ///     Der maximale Volumenstrom in m³/h.
    /// </summary>
    [ValueDescription("Max Volumenstr.", Unit = "m³/h", ValueFormat = "F2")]
    public double MaximalerVolumenstrom { get; }

    /// <summary>
    ///     Der minimale Volumenstrom in m³/h.
    /// </summary>
    [ValueDescription("Min Volumenstr.", Unit = "m³/h", ValueFormat = "F2")]
    public double MinimalerVolumenstrom { get; }

    /// <summary>
    ///     Ventileinstellung
    /// </summary>
    [ValueDescription("Einstellwert", Unit = "NV")]
    public string Ventileinstellung { get; }

    /// <summary>
    ///     Der Proportionalbereich des Ventils.
    /// </summary>
    [ValueDescription("XP-Band", ValueFormat = "F0")]
    public double XpBand { get; }

    /// <summary>
    ///     Der Wirkdruck in hPa.
    /// </summary>
    [ValueDescription("Wirkdruck", Unit = "hPa")]
    public double Wirkdruck { get; }

    #endregion // Öffentliche Eigenschaften
}
