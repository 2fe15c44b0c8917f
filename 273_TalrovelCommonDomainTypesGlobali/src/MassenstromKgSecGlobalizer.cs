/*
 * Third Massenstrom globalizer, selected by GetGlobalDisplayStringInKgSec; the base reads unit and
 * format from the entry stored under this class name for the current system.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class MassenstromKgSecGlobalizer : Globalizer<Domaintypes.Hydraulik.Massenstrom>
    {
        private static MassenstromKgSecGlobalizer _instance;

        public static MassenstromKgSecGlobalizer Global => _instance ?? (_instance = new MassenstromKgSecGlobalizer());

        public MassenstromKgSecGlobalizer()
        {

        }

        public MassenstromKgSecGlobalizer(System.Func<Domaintypes.Hydraulik.Massenstrom?> getValueFunc, System.Action<Domaintypes.Hydraulik.Massenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public MassenstromKgSecGlobalizer(System.Func<Domaintypes.Hydraulik.Massenstrom> getValueFunc, System.Action<Domaintypes.Hydraulik.Massenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The clone shares getter and setter with this instance but resolves its GlobalizerItem
        /// under newSystem, so one bound value can be shown in two systems.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new MassenstromKgSecGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
