/*
 * Registers BrandSchutzManschette under the DOMAIN_SWP_SK Brandschutzmanschette kind without
 * adding members.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Brandschutzmanschette)]
public class HeizungsBrandSchutzManschette : BrandSchutzManschette
{

}
