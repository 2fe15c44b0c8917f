/*
 * Series component built from two segments: an EinrohrAbsperrVentilSubbauteil with Medium.PWH
 * connections, which is also the Repräsentant, and a plain two-connection segment with
 * heating-water connections. The valve segment does not hold its own Merkmale; it reads this
 * parent's VentilMerkmale through a delegate. That delegate is set in the constructor and set
 * again by OnDeserialize. The product lives on this parent, and SetProdukt copies connection
 * geometry when the product offers two connections.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using IBauteilMitZweiAnschlüssen = Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Absperrung;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.EinrohrZwei_Absperrventil)]
public class EinrohrAbsperrVentil : ReihenBauteil, IBauteilMitZuDimensionierendemProdukt, IDeserializable
{
    public override string[] TypNamen => new[] { Resources.BauteilTyp_Absperrung_TS_trennend };

    public EinrohrAbsperrVentilSubbauteil AbsperrVentilSegment { get; }
    public BauteilMitZweiAnschlüssen EinrohrSegment { get; }
    
    public override Einbauteil Repräsentant => AbsperrVentilSegment;
    
    public EinrohrAbsperrVentil()
    {
        // The lambda passed below reads Merkmale each time it is called, so a later assignment to
        // Merkmale is seen by the segment.
        Merkmale = new VentilMerkmale();
        // Outer and inner names pair up: Anschluss1 with Anschluss1_int on the valve segment, and
        // Anschluss2_int with Anschluss2 on the Einrohr segment.
        AbsperrVentilSegment = new EinrohrAbsperrVentilSubbauteil(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
            (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(Medium.PWH, Anschlusstyp.Außen, "Anschluss1"),
            (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(Medium.PWH, Anschlusstyp.Innen, "Anschluss1_int")),
            () => Merkmale);
        EinrohrSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(
            ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Außen, "Anschluss2_int"),
            ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Innen, "Anschluss2")));

        Einbauteile = new BauteilMitZweiAnschlüssen[] { AbsperrVentilSegment, EinrohrSegment };
        // Adapters are enabled here, unlike HeizungsMessarmatur, which disables them.
        Anschlüsse.SetCanHaveAdapters(true);
    }

    public VentilMerkmale Merkmale { get => (VentilMerkmale)base.Merkmale; set => base.Merkmale = value; }

    /// <summary>
    /// This hard cast is also what EinrohrAbsperrVentilSubbauteil returns as its own Produkt.
    /// </summary>
    public IArmaturMitNennweitenAbhängigenDruckverlust Produkt => (IArmaturMitNennweitenAbhängigenDruckverlust)base.Produkt;

    public override void SetProdukt(IProdukt produkt)
    {
        base.SetProdukt(produkt);

        // The as-casts make a product without IBauteilMitZweiAnschlüssen set both GeometrieDaten
        // to null instead of throwing.
        Anschluss1.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss1;
        Anschluss2.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss2;
    }

    /// <summary>
    /// Reattaches the segment's delegate to this instance's Merkmale after deserialization.
    /// </summary>
    public void OnDeserialize()
    {
        AbsperrVentilSegment.SetMerkmaleFunc((() => Merkmale));
    }
}
