/*
 * Pairs a ring-main-starting component with the two connections that bound one segment of it.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IRingleitungBeginnendesBauteilSegment
    {
        IRingleitungBeginnendesBauteil Bauteil { get; }
        Anschluss Anschluss1 { get; }
        Anschluss Anschluss2 { get; }
    }
}
