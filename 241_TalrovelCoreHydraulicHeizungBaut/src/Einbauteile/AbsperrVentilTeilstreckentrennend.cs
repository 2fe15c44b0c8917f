/*
 * Shut-off valve component that takes its calculated-zeta behaviour from
 * VentilMitBerechnetemZetaWert and carries the IManuellesAbsperrBauteil and
 * ITeilstreckenBeendendesBauteil markers. IstVollstromAbsperrventil is read directly from
 * Merkmale.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Absperrventil)]
public class AbsperrVentilTeilstreckentrennend : VentilMitBerechnetemZetaWert, IManuellesAbsperrBauteil, ITeilstreckenBeendendesBauteil
{
    public override string[] TypNamen => new[] { Resources.BauteilTyp_Absperrung_TS_trennend };

    public bool IstVollstromAbsperrventil => Merkmale.IstVollstromAbsperrventil;

    public AbsperrVentilTeilstreckentrennend ()
    {
    }
    
    /// <summary>
    /// Lets subclasses such as EinrohrAbsperrVentilSubbauteil pass in a prepared connection
    /// collection.
    /// </summary>
    protected AbsperrVentilTeilstreckentrennend (AnschlussCollection anschlüsse) : base (anschlüsse)
    {
        
    }
}
