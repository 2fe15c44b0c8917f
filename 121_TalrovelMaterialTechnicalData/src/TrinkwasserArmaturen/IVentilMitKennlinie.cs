using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Ventile, bei denen der Nenndruckverlust für jede Nennweite etwa bekannt ist. 
    /// </summary>
    public interface IVentilMitKennlinie : IArmaturMitNennweitenAbhängigenDruckverlust, ITrinkwasserArmatur
    {
        /// <summary>
        /// Das Kennlinie, die der maximalen Einstellung entspricht.
        /// </summary>
        DatenReihe<Volumenstrom, DruckVerlust> Kennlinie { get; }
    }
}
