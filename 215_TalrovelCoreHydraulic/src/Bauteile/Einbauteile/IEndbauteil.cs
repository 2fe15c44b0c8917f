using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// A component at the end of a flow path (a consumer or outlet); one left unconnected is only
    /// reported as information.
    /// </summary>
    public interface IEndbauteil : IRohrnetzBauteil
    {
    }
}
