/*
 * Globalizer for Wasserhärte, used by its unsuffixed GetGlobalDisplayString; the base looks up
 * unit and format under this class name for the active measurement system.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WasserhärteGlobalizer : Globalizer<Domaintypes.Wasserhärte>
    {
        private static WasserhärteGlobalizer _instance;

        /// <summary>
        /// Shared, lazily created instance with no binding and no measurement system of its own.
        /// </summary>
        public static WasserhärteGlobalizer Global => _instance ?? (_instance = new WasserhärteGlobalizer());

        public WasserhärteGlobalizer()
        {

        }

        public WasserhärteGlobalizer(System.Func<Domaintypes.Wasserhärte?> getValueFunc, System.Action<Domaintypes.Wasserhärte?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public WasserhärteGlobalizer(System.Func<Domaintypes.Wasserhärte> getValueFunc, System.Action<Domaintypes.Wasserhärte> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new WasserhärteGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
