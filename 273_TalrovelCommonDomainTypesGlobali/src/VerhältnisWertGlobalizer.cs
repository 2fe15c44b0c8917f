/*
 * Plain Verhältnis globalizer behind the unsuffixed GetGlobalDisplayString overload; its settings
 * entry, found by class name, decides unit and format.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VerhältnisWertGlobalizer : Globalizer<Domaintypes.Verhältnis>
    {
        private static VerhältnisWertGlobalizer _instance;

        public static VerhältnisWertGlobalizer Global => _instance ?? (_instance = new VerhältnisWertGlobalizer());

        public VerhältnisWertGlobalizer()
        {

        }

        public VerhältnisWertGlobalizer(System.Func<Domaintypes.Verhältnis?> getValueFunc, System.Action<Domaintypes.Verhältnis?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VerhältnisWertGlobalizer(System.Func<Domaintypes.Verhältnis> getValueFunc, System.Action<Domaintypes.Verhältnis> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Produces a copy bound to the same delegates but resolving units under newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VerhältnisWertGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
