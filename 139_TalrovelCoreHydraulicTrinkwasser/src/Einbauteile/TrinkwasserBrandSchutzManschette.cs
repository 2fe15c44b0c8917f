/*
 * Registers a drinking-water fire-protection collar for the HWSA trade; all behaviour comes from
 * BrandSchutzManschette, and the class only adds attributes.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{

    [System.Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.HWSA, componentKind.WebFireBreastScreenplate)]
    public class TrinkwasserBrandSchutzManschette : BrandSchutzManschette
    {
        
    }
}
