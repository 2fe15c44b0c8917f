using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Marker Interface für Bauteile mit einem definierten Inhalt.
    /// </summary>
    public interface IEinbauteilMitInhalt : IRohrnetzBauteil
    {
        /// <summary>
        /// Volume contained in the component.
        /// </summary>
        Volumen Inhalt { get; }           
    }
}
