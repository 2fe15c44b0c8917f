/*
 * Supplies optional upper and lower static-pressure values; either may be null.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public interface IRuheDruckValidierbar
    {
        Druck? MaximalerRuheDruck { get; }
        Druck? MinimalerRuheDruck { get; }
    }
}
