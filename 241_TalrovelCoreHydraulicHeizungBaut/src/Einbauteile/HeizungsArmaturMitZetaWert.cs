/*
 * Generic heating fitting that adds only a type name to VentilMitBerechnetemZetaWert, with
 * ErlaubeNennweitenVerkleinerung enabled.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Armatur)]
public class HeizungsArmaturMitZetaWert : VentilMitBerechnetemZetaWert
{
    public override string[] TypNamen => new[] { Resources.BauteilTyp_Armatur };
}
