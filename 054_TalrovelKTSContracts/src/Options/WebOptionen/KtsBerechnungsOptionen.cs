/*
 * Bundles the calculation inputs: a demand profile, heat generator output, temperature limits,
 * cycling, circulation flow, spread and nested option objects for the primary circuit, technical
 * room, thermoboxes and thermotanks.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsBerechnungsOptionen
    {
        public KtsBedarfsProfilOptionen BedarfsProfilOptionen { get; set; }

        /// <summary>
        /// Not nullable, so an omitted value reads as 0 kW.
        /// </summary>
        public double LeistungWärmeErzeugerInKw { get; set; }

        /// <summary>
        /// Nullable temperatures in °C, where null means no value given.
        /// </summary>
        public double? MaximaleWärmequellenVorlaufTemperaturDesinfektionInGradCelsius { get; set; }

        public double? MaximaleWärmequellenVorlaufTemperaturInGradCelsius { get; set; }

        public double? MinimalePwhTemperaturBeiSpitzenvolumenstromInGradCelsius { get; set; }

        public KtsPrimärkreisOptionen PrimärkreisOptionen { get; set; }

        public int? Solltaktung { get; set; }

        public KtsTechnikZentraleOptionen TechnikZentraleOptionen { get; set; }

        public KtsThermoBoxOptionen ThermoBoxOptionen { get; set; }

        public KtsThermoTankOptionen ThermoTankOptionen { get; set; }

        public double? DurchgängigerZirkulationsVolumenstromInLtrProH { get; set; }

        public double? PwhCSpreizungInKelvin { get; set; }
    }
}
