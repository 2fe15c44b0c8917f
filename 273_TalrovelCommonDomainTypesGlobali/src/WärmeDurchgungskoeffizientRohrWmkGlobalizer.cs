/*
 * Formats and parses WärmeDurchgungskoeffizientRohr values. The base uses the exact class name,
 * spelling included, as the key passed to SettingManager. The settings must therefore hold an
 * entry under this name for each measurement system in use, or calls that need the entry throw
 * ArgumentException. GetGlobalDisplayStringInWmK on this type goes through Global.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmeDurchgungskoeffizientRohrWmkGlobalizer : Globalizer<Domaintypes.Thermodynamik.WärmeDurchgungskoeffizientRohr>
    {
        private static WärmeDurchgungskoeffizientRohrWmkGlobalizer _instance;

        public static WärmeDurchgungskoeffizientRohrWmkGlobalizer Global => _instance ?? (_instance = new WärmeDurchgungskoeffizientRohrWmkGlobalizer());

        public WärmeDurchgungskoeffizientRohrWmkGlobalizer()
        {

        }

        public WärmeDurchgungskoeffizientRohrWmkGlobalizer(System.Func<Domaintypes.Thermodynamik.WärmeDurchgungskoeffizientRohr?> getValueFunc, System.Action<Domaintypes.Thermodynamik.WärmeDurchgungskoeffizientRohr?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public WärmeDurchgungskoeffizientRohrWmkGlobalizer(System.Func<Domaintypes.Thermodynamik.WärmeDurchgungskoeffizientRohr> getValueFunc, System.Action<Domaintypes.Thermodynamik.WärmeDurchgungskoeffizientRohr> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Returns a clone for newSystem that shares this instance's delegates.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new WärmeDurchgungskoeffizientRohrWmkGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
