using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    /// <summary>
    /// Marks a flushing valve (or a cold-water regulating valve used as one) on a flushing path; the flushing
    /// check names it in its message.
    /// </summary>
    public interface ISpülventil : IRohrnetzBauteil
    {
    }
}
