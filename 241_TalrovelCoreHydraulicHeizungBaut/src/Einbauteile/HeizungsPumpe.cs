/*
 * Heating pump over FluidPumpe. InjectionConstructor makes Unity use the parameterless
 * constructor, while the other constructor passes a prepared connection collection to the base.
 */
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Pumpe)]
public class HeizungsPumpe : FluidPumpe
{
    [InjectionConstructor]
    public HeizungsPumpe()
    {
    }

    public HeizungsPumpe(AnschlussCollection anschlüsse) : base(anschlüsse)
    {
        
    }
}
