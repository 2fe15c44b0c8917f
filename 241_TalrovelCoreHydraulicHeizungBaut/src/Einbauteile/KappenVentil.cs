/*
 * HeizungsArmaturMitZetaWert registered as the Kappenventile kind, with no members of its own.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Kappenventile)]
public class KappenVentil : HeizungsArmaturMitZetaWert
{
}
