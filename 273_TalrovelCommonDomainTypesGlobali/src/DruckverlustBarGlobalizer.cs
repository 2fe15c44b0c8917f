/*
 * Globalizer for DruckVerlust under the settings entry named after this class. The base resolves
 * unit and formatting on every call, so a change of the global measurement system takes effect at
 * once.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DruckverlustBarGlobalizer : Globalizer<Domaintypes.Thermodynamik.DruckVerlust>
    {
        private static DruckverlustBarGlobalizer _instance;

        public static DruckverlustBarGlobalizer Global => _instance ?? (_instance = new DruckverlustBarGlobalizer());

        public DruckverlustBarGlobalizer()
        {

        }

        /// <summary>
        /// Binds a DruckVerlust? property; the base hands this setter whatever the conversion
        /// returns, null included.
        /// </summary>
        public DruckverlustBarGlobalizer(System.Func<Domaintypes.Thermodynamik.DruckVerlust?> getValueFunc, System.Action<Domaintypes.Thermodynamik.DruckVerlust?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public DruckverlustBarGlobalizer(System.Func<Domaintypes.Thermodynamik.DruckVerlust> getValueFunc, System.Action<Domaintypes.Thermodynamik.DruckVerlust> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DruckverlustBarGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
