namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

/// <summary>
/// Repräsentiert einen Kälteverbraucher mit Angabe des kv- oder Zeta-Wertes.
/// </summary>
[Serializable]
[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:File may only contain a single type", Justification = "Reviewed. Suppression is OK here.")]
[DisplayName("Kälteverbraucher mit kv oder Zetawert")]
public sealed class KälteVerbraucherMitKvOderZetaWert : ThermischerVerbraucherMitKvOderZetaWert
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="KälteVerbraucherMitKvOderZetaWert"/> Klasse.
    /// </summary>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="kvswert">Der kv-Wert.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="zetawert">Der Zeta-Wert.</param>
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
    public KälteVerbraucherMitKvOderZetaWert(double druckverlust, double gesamtfließweglänge, double inhalt, double kvswert, double leistung, double massenstrom, double rücklauffließweglänge, double rücklauftemperatur, double vorlauffließweglänge, double vorlauftemperatur, double zetawert, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
        : base(druckverlust, gesamtfließweglänge, inhalt, kvswert, leistung, massenstrom, rücklauffließweglänge, rücklauftemperatur, vorlauffließweglänge, vorlauftemperatur, zetawert, artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, ortsKennzeichnungsSystem)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="KälteVerbraucherMitKvOderZetaWert"/> Klasse.
    /// </summary>
    /// <param name="componentdata">Die Basis-Komponenten-Daten.</param>
    /// <param name="gesamtfließweglänge">Die Gesamtfließweglänge.</param>
    /// <param name="rücklauffließweglänge">Die Rücklauffließweglänge.</param>
    /// <param name="vorlauffließweglänge">Die Vorlauffließweglänge.</param>
    /// <param name="inhalt">Der Inhalt.</param>
    /// <param name="leistung">Die Leistung.</param>
    /// <param name="massenstrom">Der Massenstrom.</param>
    /// <param name="rücklauftemperatur">Die Rücklauftemperatur.</param>
    /// <param name="vorlauftemperatur">Die Vorlauftemperatur.</param>
    /// <param name="druckverlust">Der Druckverlust.</param>
    /// <param name="zetawert">Der Zetawert.</param>
    /// <param name="kvswert">Der Kvswert.</param>
    public KälteVerbraucherMitKvOderZetaWert(ComponentData componentdata, double gesamtfließweglänge, double rücklauffließweglänge, double vorlauffließweglänge, double inhalt, double leistung, double massenstrom, double rücklauftemperatur, double vorlauftemperatur, double druckverlust, double zetawert, double kvswert)
        : base(componentdata, gesamtfließweglänge, rücklauffließweglänge, vorlauffließweglänge, inhalt, leistung, massenstrom, rücklauftemperatur, vorlauftemperatur, druckverlust, zetawert, kvswert)
    {
    }
}
