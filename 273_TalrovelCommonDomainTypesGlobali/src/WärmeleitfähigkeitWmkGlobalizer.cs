/*
 * Wärmeleitfähigkeit globalizer used by the matching GetGlobalDisplayStringInWmK overload. It adds
 * no logic of its own; unit, format and conversion come from the GlobalizerItem the base resolves
 * for this class name and measurement system.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmeleitfähigkeitWmkGlobalizer : Globalizer<Domaintypes.Thermodynamik.Wärmeleitfähigkeit>
    {
        private static WärmeleitfähigkeitWmkGlobalizer _instance;

        public static WärmeleitfähigkeitWmkGlobalizer Global => _instance ?? (_instance = new WärmeleitfähigkeitWmkGlobalizer());

        public WärmeleitfähigkeitWmkGlobalizer()
        {

        }

        public WärmeleitfähigkeitWmkGlobalizer(System.Func<Domaintypes.Thermodynamik.Wärmeleitfähigkeit?> getValueFunc, System.Action<Domaintypes.Thermodynamik.Wärmeleitfähigkeit?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Non-nullable binding; both value getters prefer this getter, and writing a null
        /// DoubleValue is rejected.
        /// </summary>
        public WärmeleitfähigkeitWmkGlobalizer(System.Func<Domaintypes.Thermodynamik.Wärmeleitfähigkeit> getValueFunc, System.Action<Domaintypes.Thermodynamik.Wärmeleitfähigkeit> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new WärmeleitfähigkeitWmkGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
