/*
 * The supply start point, whose pressure depends on the volume flow drawn from it.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public interface INetworkStartpoint
    {
        PartId Id { get; }
        Druck GetPressure(Volumenstrom volumenstrom);
    }
}
