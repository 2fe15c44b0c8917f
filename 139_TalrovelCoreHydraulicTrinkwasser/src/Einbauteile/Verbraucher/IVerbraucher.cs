/*
 * Marks a consumer as a pipe-network end component that exposes its consumer characteristics.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public interface IVerbraucher : IEndbauteil, IRohrnetzBauteil
    {
        VerbraucherMerkmale Merkmale { get; }
    }
}
