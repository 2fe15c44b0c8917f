/*
 * Formats and parses Leistung values under the settings entry named after this class; it is one of
 * two Leistung globalizers, next to LeistungWGlobalizer. The base supplies all behaviour.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LeistungKwGlobalizer : Globalizer<Domaintypes.Leistung>
    {
        private static LeistungKwGlobalizer _instance;

        public static LeistungKwGlobalizer Global => _instance ?? (_instance = new LeistungKwGlobalizer());

        public LeistungKwGlobalizer()
        {

        }

        /// <summary>
        /// Nullable binding; the setter may be omitted, in which case assignments to DoubleValue
        /// and StringValue do nothing.
        /// </summary>
        public LeistungKwGlobalizer(System.Func<Domaintypes.Leistung?> getValueFunc, System.Action<Domaintypes.Leistung?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public LeistungKwGlobalizer(System.Func<Domaintypes.Leistung> getValueFunc, System.Action<Domaintypes.Leistung> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LeistungKwGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
