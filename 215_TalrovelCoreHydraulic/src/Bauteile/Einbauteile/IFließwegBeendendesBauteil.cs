using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Marker
{
    /// <summary>
    /// Marks a component at which a flow path ends (a consumer or draw-off point).
    /// </summary>
    public interface IFließwegBeendendesBauteil : IRohrnetzBauteil
    {
    }
}
