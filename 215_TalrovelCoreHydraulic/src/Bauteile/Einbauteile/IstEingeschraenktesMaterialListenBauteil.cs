/*
 * Material-list component whose flag decides whether it is added to the material extract.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IstEingeschränktesMaterialListenBauteil : IMaterialListenBauteil
    {
        bool IstImMaterialAuszugHinzuZufügen { get; }
    }
}
