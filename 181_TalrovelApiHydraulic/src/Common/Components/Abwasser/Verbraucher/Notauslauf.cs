namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher;

/// <summary>
/// Emergency outlet.
/// </summary>
[System.Serializable]
public sealed class Notauslauf
    : Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen.WasteWaterConsumer
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Notauslauf" /> class.
    /// </summary>
    /// <param name="fließwegnummer">The fließwegnummer.</param>
    /// <param name="artikelnummer">The artikelnummer.</param>
    /// <param name="ausgelegterartikel">The ausgelegterartikel.</param>
    /// <param name="bauteilhandle">The bauteilhandle.</param>
    /// <param name="bauteilid">The bauteilid.</param>
    /// <param name="bauteilklasse">The bauteilklasse.</param>
    /// <param name="bauteilsymbol">The bauteilsymbol.</param>
    /// <param name="hersteller">The hersteller.</param>
    /// <param name="kurztext1">The kurztext1.</param>
    /// <param name="kurztext2">The kurztext2.</param>
    /// <param name="nennweite">The nennweite.</param>
    /// <param name="produktlink">The produktlink.</param>
    public Notauslauf(
        int fließwegnummer /* Fließwegnummer */,
        // component
        Talrovel.Api.Hydraulic.Identifiers.ArticleNumber artikelnummer /* Artikelnummer */,
        string ausgelegterartikel /* Ausgelegter Artikel */,
        Talrovel.Api.Hydraulic.Cad.CadHandle bauteilhandle /* Bauteilhandle */,
        string bauteilid /* Revit-ID */,
        string bauteilklasse /* Bauteilklasse */,
        string bauteilsymbol /* Bauteilsymbol */,
        Talrovel.Api.Hydraulic.Identifiers.ManufacturerId hersteller /* Herstellernummer */,
        string kurztext1 /* Kurztext1 */,
        string kurztext2 /* Kurztext2 */,
        int nennweite /* Nennweite */,
        string produktlink /* Produktlink */,
        string ortsKennzeichnungsSystem)
        : base(
            artikelnummer,
            ausgelegterartikel,
            bauteilhandle,
            bauteilid,
            bauteilklasse,
            bauteilsymbol,
            hersteller,
            kurztext1,
            kurztext2,
            nennweite,
            produktlink,
            // fließwegcomponent
            fließwegnummer,
            // component
            ortsKennzeichnungsSystem)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="Notauslauf" /> class.
    /// </summary>
    /// <param name="componentData">The componentdata.</param>
    /// <param name="fließwegnummer">The fließwegnummer.</param>
    public Notauslauf(
        // basecomponentdata
        Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentData, int fließwegnummer /* Fließwegnummer */)
        : base(componentData, fließwegnummer)
    { }
}
