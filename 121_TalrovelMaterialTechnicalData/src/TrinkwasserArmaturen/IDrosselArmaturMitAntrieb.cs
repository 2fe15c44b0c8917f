using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Interface für Drosselarmaturen mit stellbaren KY-Wert
    /// </summary>
    public interface IDrosselArmaturMitAntrieb : IDrosselArmaturManuell
    {
        /// <summary>
        /// Minimale Einstellung des Stellenlementes 
        /// </summary>
        Temperatur AdjustmentMin { get; }

        /// <summary>
        /// Maximale Einstellung des Stellelementes
        /// </summary>
        Temperatur AdjustmentMax { get; }

        /// <summary>
        /// Default einstellung des Stellelementes
        /// </summary>
        Temperatur AdjustmentDefault { get; }
    }
}
