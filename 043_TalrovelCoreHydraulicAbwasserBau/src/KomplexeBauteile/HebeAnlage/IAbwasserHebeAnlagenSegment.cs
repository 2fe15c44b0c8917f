/*
 * Marks a pipe network component with a read-only IstDruckleitungsSegment flag.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    public interface IAbwasserHebeAnlagenSegment : IRohrnetzBauteil
    {
        bool IstDruckleitungsSegment { get; }
    }
}
