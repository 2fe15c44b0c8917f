/*
 * A pressure reducer's output pressure and geodetic height, returned by
 * INetworkSection.GetPressureReducerDea.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public interface IPressureReducer
    {
        Druck OutputPressure { get; }
        Länge GeodätischeHöhe { get; }
    }
}
