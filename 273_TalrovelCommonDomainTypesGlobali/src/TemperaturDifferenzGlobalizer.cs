/*
 * Globalizer for TemperaturDifferenz, kept apart from TemperaturGlobalizer so that differences
 * resolve through their own settings entry under this class name. GetGlobalDisplayStringInK calls
 * its shared instance.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class TemperaturDifferenzGlobalizer : Globalizer<Domaintypes.Thermodynamik.TemperaturDifferenz>
    {
        private static TemperaturDifferenzGlobalizer _instance;

        public static TemperaturDifferenzGlobalizer Global => _instance ?? (_instance = new TemperaturDifferenzGlobalizer());

        public TemperaturDifferenzGlobalizer()
        {

        }

        public TemperaturDifferenzGlobalizer(System.Func<Domaintypes.Thermodynamik.TemperaturDifferenz?> getValueFunc, System.Action<Domaintypes.Thermodynamik.TemperaturDifferenz?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Binds a non-nullable difference; the base rejects a null DoubleValue with
        /// InvalidOperationException before calling the setter.
        /// </summary>
        public TemperaturDifferenzGlobalizer(System.Func<Domaintypes.Thermodynamik.TemperaturDifferenz> getValueFunc, System.Action<Domaintypes.Thermodynamik.TemperaturDifferenz> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new TemperaturDifferenzGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
