/*
 * Shut-off valve segment used inside EinrohrAbsperrVentil that keeps no product of its own.
 * SetProdukt forwards to ParentBauteil, and both the public and the explicit IBauteilMitProdukt
 * Produkt read ParentBauteil.Produkt. Its Merkmale come from the delegate passed at construction.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Absperrung;

[Serializable]
public class EinrohrAbsperrVentilSubbauteil : AbsperrVentilTeilstreckentrennend, IBauteilMitZuDimensionierendemProdukt
{
    public override string[] TypNamen => new[] { DisplayName };

    public override string DisplayName => Resources.BauteilTyp_Absperrung_TS_trennend;

    public EinrohrAbsperrVentilSubbauteil(AnschlussCollection anschlüsse, Func<VentilMerkmale> bauteilMerkmaleFunc) : base(anschlüsse)
    {
        SetMerkmaleFunc(bauteilMerkmaleFunc);
    }

    public override void SetProdukt(IProdukt produkt)
    {
        ParentBauteil.SetProdukt(produkt);
    }

    IProdukt IBauteilMitProdukt.Produkt => Produkt;
    /// <summary>
    /// The cast throws when the parent's product is not
    /// IArmaturMitNennweitenAbhängigenDruckverlust.
    /// </summary>
    public IArmaturMitNennweitenAbhängigenDruckverlust Produkt => (IArmaturMitNennweitenAbhängigenDruckverlust)ParentBauteil.Produkt;
}
