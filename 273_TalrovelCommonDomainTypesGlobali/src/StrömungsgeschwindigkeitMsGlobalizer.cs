/*
 * Formats and parses StrömungsGeschwindigkeit values. The class name spells the word with a
 * lowercase g, and that spelling is the key the base passes to SettingManager, so the settings
 * entry must use it. GetGlobalDisplayStringInMs uses this class.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class StrömungsgeschwindigkeitMsGlobalizer : Globalizer<Domaintypes.Hydraulik.StrömungsGeschwindigkeit>
    {
        private static StrömungsgeschwindigkeitMsGlobalizer _instance;

        /// <summary>
        /// Built lazily and shared, with no binding and no MeasurementSystem of its own, so it
        /// tracks the global setting.
        /// </summary>
        public static StrömungsgeschwindigkeitMsGlobalizer Global => _instance ?? (_instance = new StrömungsgeschwindigkeitMsGlobalizer());

        public StrömungsgeschwindigkeitMsGlobalizer()
        {

        }

        public StrömungsgeschwindigkeitMsGlobalizer(System.Func<Domaintypes.Hydraulik.StrömungsGeschwindigkeit?> getValueFunc, System.Action<Domaintypes.Hydraulik.StrömungsGeschwindigkeit?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public StrömungsgeschwindigkeitMsGlobalizer(System.Func<Domaintypes.Hydraulik.StrömungsGeschwindigkeit> getValueFunc, System.Action<Domaintypes.Hydraulik.StrömungsGeschwindigkeit> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new StrömungsgeschwindigkeitMsGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
