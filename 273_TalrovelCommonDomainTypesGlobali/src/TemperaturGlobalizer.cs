/*
 * Temperatur globalizer used by GetGlobalDisplayStringInGradC. Unit and format come from the
 * settings entry for this class name, under either the instance's or the global measurement
 * system.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class TemperaturGlobalizer : Globalizer<Domaintypes.Thermodynamik.Temperatur>
    {
        private static TemperaturGlobalizer _instance;

        public static TemperaturGlobalizer Global => _instance ?? (_instance = new TemperaturGlobalizer());

        public TemperaturGlobalizer()
        {

        }

        public TemperaturGlobalizer(System.Func<Domaintypes.Thermodynamik.Temperatur?> getValueFunc, System.Action<Domaintypes.Thermodynamik.Temperatur?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public TemperaturGlobalizer(System.Func<Domaintypes.Thermodynamik.Temperatur> getValueFunc, System.Action<Domaintypes.Thermodynamik.Temperatur> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The clone formats for newSystem while reading and writing the same temperature as the
        /// original.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new TemperaturGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
