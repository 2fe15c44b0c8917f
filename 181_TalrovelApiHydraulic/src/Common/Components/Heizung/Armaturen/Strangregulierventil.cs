using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ Strangregulierventil beschreibt ein Strangregulierventil in der Heizungstechnik.
///     Strangregulierventile werden verwendet, um den Volumenstrom auf der Heizungsseite zu regeln, frei von Schwankungen
///     beim Differenzdruck.
///     Durch das vollständige Weglassen des Differenzdrucks vom Regelsignal und durch die eingebaute Kapillare, befindet
///     sich der Regler immer in stabilem Zustand.
/// </summary>
[Serializable]
public sealed class Strangregulierventil : Component
{
    #region Konstruktoren

    public Strangregulierventil(
        double druckverlust,
        double druckverlustmax,
        double druckverlustsoll,
        double kvmax,
        double kvmin,
        double kvwertist,
        double kvwertsoll,
        string ventileinstellung,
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
        DruckVerlust = druckverlust;
        DruckVerlustMax = druckverlustmax;
        DruckVerlustSoll = druckverlustsoll;
        KvMax = kvmax;
        KvMin = kvmin;
        KvWertIst = kvwertist;
        KvWertSoll = kvwertsoll;
        Ventileinstellung = ventileinstellung;
    }

    public Strangregulierventil(
        ComponentData.ComponentData componentdata,
        string ventileinstellung,
        double druckverlust,
        double druckverlustsoll,
        double kvwertist,
        double kvwertsoll,
        double druckverlustmax,
        double kvmax,
        double kvmin)
        : base(componentdata)
    {
        Ventileinstellung = ventileinstellung;
        DruckVerlust = druckverlust;
        DruckVerlustSoll = druckverlustsoll;
        KvWertIst = kvwertist;
        KvWertSoll = kvwertsoll;
        DruckVerlustMax = druckverlustmax;
        KvMax = kvmax;
        KvMin = kvmin;
    }

    #endregion

    #region Öffentliche Eigenschaften

    /// <summary>
    ///     Der Druckverlust des Bauteils in hPa.
    /// </summary>
    [ValueDescription("dP ", Unit = "hPa", ValueFormat = "F0")]
    public double DruckVerlust { get; }

    /// <summary>
    ///     Der maximale Differenzdruck in hPa.
    /// </summary>
    [ValueDescription("dP Max", Unit = "hPa", ValueFormat = "F0")]
    public double DruckVerlustMax { get; }

    /// <summary>
    ///     Der interne Differenzdruck in hPa.
    /// </summary>
    [ValueDescription("dP-Soll ", Unit = "hPa", ValueFormat = "F0")]
    public double DruckVerlustSoll { get; }

    /// <summary>
    ///     Der maximale Kv-Wert für dieses Bauteil in m³/h
    /// </summary>
    [ValueDescription("Kv Max ", Unit = "m³/h", ValueFormat = "F2")]
    public double KvMax { get; }

    /// <summary>
    ///     Der minimale Kv-Wert für dieses Bauteil in m³/h
    /// </summary>
    [ValueDescription("Kv Min ", Unit = "m³/h", ValueFormat = "F2")]
    public double KvMin { get; }

    /// <summary>
    ///     Der aktuelle Kv-Wert.
    /// </summary>
    [ValueDescription("Kv-Ist", Unit = "m³/h", ValueFormat = "F2")]
    public double KvWertIst { get; }

    /// <summary>
    ///     Der Kv-Wert, welcher eingestellt wird. Hierüber wird der Volumenstrom bestimmt.
    /// </summary>
    [ValueDescription("Kv-Soll", Unit = "m³/h", ValueFormat = "F2")]
    public double KvWertSoll { get; }

    /// <summary>
    ///     Ventileinstellung
    /// </summary>
    [ValueDescription("Einstellwert", Unit = "NV")]
    public string Ventileinstellung { get; }

    #endregion // Öffentliche Eigenschaften
}
