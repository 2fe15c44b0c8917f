/*
 * Contract for components that report a length, such as two-connection fittings.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public interface IBauteilMitLänge
    {
        Länge Länge { get; }
    }
}
