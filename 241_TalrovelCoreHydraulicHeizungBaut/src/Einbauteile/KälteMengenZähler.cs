/*
 * Registers WärmeMengenZähler again under the Kaelte_WMZ kind, with no members.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Kaelte_WMZ)]
public class KälteMengenZähler : WärmeMengenZähler
{

}
