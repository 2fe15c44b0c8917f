using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ Volumenstromregler beschreibt einen druckvariablen Volumenstromregler in der Heizungstechnik.
///     Ein Volumenstromregler wird verwendet, um den Volumenstrom an Heizkörpern/Verbrauchern bei verschiedenem
///     Differenzdruck konstant zu halten.
/// </summary>
[Serializable]
public sealed class Volumenstromregler : Component
{
    #region Konstruktoren

    public Volumenstromregler(
        double istdruckverlust,
        double kvwertsoll,
        double maximalerdifferenzdruck,
        double maximalervolumenstrom,
        double minimalervolumenstrom,
        string ventileinstellung,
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
        Wirkdruck = wirkdruck;
    }

    public Volumenstromregler(
        ComponentData.ComponentData componentdata,
        string ventileinstellung,
        double istdruckverlust,
        double kvwertsoll,
        double maximalerdifferenzdruck,
        double maximalervolumenstrom,
        double minimalervolumenstrom,
        double wirkdruck)
        : base(componentdata)
    {
        Ventileinstellung = ventileinstellung;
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
    [ValueDescription("Max Differenzdr.", Unit = "hPa", ValueFormat = "F0")]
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
    ///     Der Wirkdruck in hPa.
    /// </summary>
    [ValueDescription("Wirkdruck", Unit = "hPa", ValueFormat = "F0")]
    public double Wirkdruck { get; }

    #endregion // Öffentliche Eigenschaften
}
