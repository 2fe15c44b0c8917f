/*
 * Describes an outlet with its id, medium and height. GetOutletVolumeFlow derives the outlet's
 * flow from an array of pressures, with an ignoreDmb flag alongside the nullable DmbVolumeFlow.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public interface INetworkEndpoint
    {
        PartId Id { get; }
        EndPointMedium EndPointMedium { get; }
        Länge GeodätischeHöhe { get; }
        Volumenstrom GetOutletVolumeFlow(Druck[] pressures, bool ignoreDmb);
        Volumenstrom? DmbVolumeFlow { get; }
    }
}
