/*
 * A tee at a section end; its Id is a string, not a PartId.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public interface ITee
    {
        string Id { get; }
        Durchmesser Diameter { get; }
        bool IsBranch { get; }
    }
}
