/*
 * Verhältnis globalizer for the percent-named settings entry, used by
 * GetGlobalDisplayStringInProzent. The base resolves it by class name and measurement system on
 * each call.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VerhältnisProzentGlobalizer : Globalizer<Domaintypes.Verhältnis>
    {
        private static VerhältnisProzentGlobalizer _instance;

        /// <summary>
        /// Lazily created and reused by every call of the percent extension method.
        /// </summary>
        public static VerhältnisProzentGlobalizer Global => _instance ?? (_instance = new VerhältnisProzentGlobalizer());

        public VerhältnisProzentGlobalizer()
        {

        }

        public VerhältnisProzentGlobalizer(System.Func<Domaintypes.Verhältnis?> getValueFunc, System.Action<Domaintypes.Verhältnis?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VerhältnisProzentGlobalizer(System.Func<Domaintypes.Verhältnis> getValueFunc, System.Action<Domaintypes.Verhältnis> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VerhältnisProzentGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
