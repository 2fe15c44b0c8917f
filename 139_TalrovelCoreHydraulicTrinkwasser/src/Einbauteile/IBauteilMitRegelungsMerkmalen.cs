/*
 * Gives access to a pipe-network component's control characteristics through a single getter.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    public interface IBauteilMitRegelungsMerkmalen: IRohrnetzBauteil
    {
        RegelungsMerkmale GetRegelungsMerkmale();
    }
}
