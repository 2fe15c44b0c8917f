using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Simulation.Interfaces
{
    /// <summary>
    /// Interface für ein Druckverlust
    /// </summary>
    public interface IDruckverlust
    {
        /// <summary>
        /// Druckverlust
        /// </summary>
        DruckVerlust Druckverlust { get; }
    }
}
