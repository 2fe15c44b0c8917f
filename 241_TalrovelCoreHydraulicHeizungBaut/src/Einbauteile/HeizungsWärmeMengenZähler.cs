/*
 * Registers WärmeMengenZähler under the WMZ kind, adding no members.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.WMZ)]
public class HeizungsWärmeMengenZähler : WärmeMengenZähler
{

}
