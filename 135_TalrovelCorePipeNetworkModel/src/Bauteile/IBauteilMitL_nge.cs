/*
 * Contract for components that report a length, such as two-connection fittings.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Merkmale;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public interface IBauteilMitLänge
    {
        Länge Länge { get; }
    }
}
