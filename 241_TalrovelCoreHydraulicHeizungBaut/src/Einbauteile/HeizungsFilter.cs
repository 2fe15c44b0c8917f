/*
 * Filter component with two connections whose pressure loss comes only from its product, cast to
 * IArmaturMitNennweitenUnAbhängigenDruckverlust. BerechneDruckverlust is virtual so that
 * HeizungsErsatzBauteil can put a fixed Kv value in front of it. SetProdukt copies the product's
 * connection geometry onto both connections.
 */
using System.Diagnostics.CodeAnalysis;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Filter)]
public class HeizungsFilter : BauteilMitZweiAnschlüssen<BauteilMerkmale>, IBauteilMitZuDimensionierendemProdukt, INennweitenUnabhängigerDruckverlust,
    IBerechneDruckverlustAble
{
    public override string[] TypNamen => new[] { Resources.BauteilTyp_Filter };

    public new IArmaturMitNennweitenUnAbhängigenDruckverlust Produkt => (IArmaturMitNennweitenUnAbhängigenDruckverlust)base.Produkt;

    public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom,
        double? regelDifferenz = default)
    {
#pragma warning disable CS0618
        // Without a product the loss is DruckVerlust.Zero, and regelDifferenz is ignored. The hard
        // cast throws if the product does not implement IBerechneDruckverlustAble, and CS0618 is
        // suppressed only around this call.
        return ((IBerechneDruckverlustAble)Produkt)?.BerechneDruckverlust(auslegungsVolumenstrom) 
            ?? DruckVerlust.Zero;
#pragma warning restore CS0618
    }

    /// <summary>
    /// Runs after base.SetProdukt because Produkt is read from the base. A null product clears both
    /// GeometrieDaten.
    /// </summary>
    public override void SetProdukt(IProdukt produkt)
    {
        base.SetProdukt(produkt);
        Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
        Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
    }

    BauteilMerkmale IRohrnetzBauteil.Merkmale
    {
        [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
        get => base.Merkmale;
        [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
        set => base.Merkmale = value;
    }
}
