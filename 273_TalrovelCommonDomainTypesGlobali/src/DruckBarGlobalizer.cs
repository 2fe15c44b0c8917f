/*
 * Renders and parses Druck values for the bar-named settings entry: the Globalizer base looks up
 * unit and format by this class's name and the active measurement system. Instances may wrap a
 * property through the delegate constructors.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DruckBarGlobalizer : Globalizer<Domaintypes.Thermodynamik.Druck>
    {
        private static DruckBarGlobalizer _instance;

        public static DruckBarGlobalizer Global => _instance ?? (_instance = new DruckBarGlobalizer());

        public DruckBarGlobalizer()
        {

        }

        public DruckBarGlobalizer(System.Func<Domaintypes.Thermodynamik.Druck?> getValueFunc, System.Action<Domaintypes.Thermodynamik.Druck?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public DruckBarGlobalizer(System.Func<Domaintypes.Thermodynamik.Druck> getValueFunc, System.Action<Domaintypes.Thermodynamik.Druck> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Creates a fresh instance fixed to newSystem and lets OnClone copy the bound delegates
        /// over.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DruckBarGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
