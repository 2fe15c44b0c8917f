/*
 * Globalizer for WärmestromRohr, called through GetGlobalDisplayStringInWm. The base looks up unit
 * and format under this class name on every use, so settings changes apply without recreating
 * instances.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmestromRohrWmGlobalizer : Globalizer<Domaintypes.Thermodynamik.WärmestromRohr>
    {
        private static WärmestromRohrWmGlobalizer _instance;

        public static WärmestromRohrWmGlobalizer Global => _instance ?? (_instance = new WärmestromRohrWmGlobalizer());

        public WärmestromRohrWmGlobalizer()
        {

        }

        public WärmestromRohrWmGlobalizer(System.Func<Domaintypes.Thermodynamik.WärmestromRohr?> getValueFunc, System.Action<Domaintypes.Thermodynamik.WärmestromRohr?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public WärmestromRohrWmGlobalizer(System.Func<Domaintypes.Thermodynamik.WärmestromRohr> getValueFunc, System.Action<Domaintypes.Thermodynamik.WärmestromRohr> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The clone reads and writes through the same delegates but formats for newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new WärmestromRohrWmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
