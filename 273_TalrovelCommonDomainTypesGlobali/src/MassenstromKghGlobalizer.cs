/*
 * Massenstrom globalizer used by GetGlobalDisplayStringInKgH. It contributes the type and the
 * class name, which the base passes with the measurement system to SettingManager to find the unit
 * entry.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class MassenstromKghGlobalizer : Globalizer<Domaintypes.Hydraulik.Massenstrom>
    {
        private static MassenstromKghGlobalizer _instance;

        /// <summary>
        /// Shared instance created on first access; the extension methods call GetDisplayString on
        /// it.
        /// </summary>
        public static MassenstromKghGlobalizer Global => _instance ?? (_instance = new MassenstromKghGlobalizer());

        public MassenstromKghGlobalizer()
        {

        }

        public MassenstromKghGlobalizer(System.Func<Domaintypes.Hydraulik.Massenstrom?> getValueFunc, System.Action<Domaintypes.Hydraulik.Massenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public MassenstromKghGlobalizer(System.Func<Domaintypes.Hydraulik.Massenstrom> getValueFunc, System.Action<Domaintypes.Hydraulik.Massenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new MassenstromKghGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
