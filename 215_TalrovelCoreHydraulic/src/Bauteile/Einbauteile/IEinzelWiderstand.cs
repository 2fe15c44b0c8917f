/*
 * Two contracts for local flow resistances: IEinzelWiderstand computes a pressure loss from fluid,
 * design flow, temperature, inner diameter and section flow direction, and
 * IEinzelWiderstandMitZetaWert adds a zeta value that depends on that direction.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IEinzelWiderstand : IRohrnetzBauteil
    {               
        DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur,  Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung);      
    }

    public interface IEinzelWiderstandMitZetaWert : IEinzelWiderstand
    {       
        ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung);   
    }
}
