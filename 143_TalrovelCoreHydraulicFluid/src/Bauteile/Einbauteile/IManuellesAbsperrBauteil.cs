/*
 * Marks a pipe network component as a manual shut-off that reports whether it is a full-flow
 * shut-off valve.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    public interface IManuellesAbsperrBauteil : IRohrnetzBauteil
    {
        bool IstVollstromAbsperrventil { get; }
    }
}
