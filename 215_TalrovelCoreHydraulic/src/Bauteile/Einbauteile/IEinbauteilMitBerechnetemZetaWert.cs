/*
 * Contract for fittings that set their zeta value from design volume flow, temperature and inner
 * diameter.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IEinbauteilMitBerechnetemZetaWert  
    {
         void SetzeZetaWert(Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser);        
    }
}
