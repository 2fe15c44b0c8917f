/*
 * Leistung globalizer looked up under its own class name, so it can show the same power in a
 * different unit than LeistungKwGlobalizer. GetGlobalDisplayStringInW uses its Global instance.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LeistungWGlobalizer : Globalizer<Domaintypes.Leistung>
    {
        private static LeistungWGlobalizer _instance;

        /// <summary>
        /// Created once on first read and then shared; it is not bound to any property.
        /// </summary>
        public static LeistungWGlobalizer Global => _instance ?? (_instance = new LeistungWGlobalizer());

        public LeistungWGlobalizer()
        {

        }

        public LeistungWGlobalizer(System.Func<Domaintypes.Leistung?> getValueFunc, System.Action<Domaintypes.Leistung?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public LeistungWGlobalizer(System.Func<Domaintypes.Leistung> getValueFunc, System.Action<Domaintypes.Leistung> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LeistungWGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
