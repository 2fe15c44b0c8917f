using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für Transporttaschen
    /// </summary>
    public interface ITransportTasche : IFormstückMit2Anschlüssen, IFormstückZusatz
    {
        /// <summary>
        /// Gibt die Höhe der Transporttasche an 
        /// </summary>
        Länge Höhe { get; }
    }
}
