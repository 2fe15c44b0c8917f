/*
 * Network component contract telling whether the component has a sampling point.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IBauteilMitProbenahmeProperty : IRohrnetzBauteil
    {
        bool HatProbenahmestelle { get; }
    }
}
