/*
 * Reports one outlet's outcome after simulation: its id, volume, volume flow and geodetic height,
 * with Druck and Fließdruck kept as two separate pressures.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result
{
    public interface IEndpointResult
    {
        PartId Id { get; }
        Volumen Volume { get; }
        Volumenstrom Volumenstrom { get; }
        Länge GeodätischeHöhe { get; }
        Druck Druck { get; }
        Druck Fließdruck { get; }
    }
}
