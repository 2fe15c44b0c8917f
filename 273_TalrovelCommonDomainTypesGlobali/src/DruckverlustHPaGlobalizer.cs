/*
 * Pairs DruckVerlust with the hPa-named settings entry; GetGlobalDisplayStringInHPa uses this
 * globalizer for pressure losses. Unit and format are looked up by class name and measurement
 * system on each use.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DruckverlustHPaGlobalizer : Globalizer<Domaintypes.Thermodynamik.DruckVerlust>
    {
        private static DruckverlustHPaGlobalizer _instance;

        public static DruckverlustHPaGlobalizer Global => _instance ?? (_instance = new DruckverlustHPaGlobalizer());

        public DruckverlustHPaGlobalizer()
        {

        }

        public DruckverlustHPaGlobalizer(System.Func<Domaintypes.Thermodynamik.DruckVerlust?> getValueFunc, System.Action<Domaintypes.Thermodynamik.DruckVerlust?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Binds a non-nullable property; the base then throws InvalidOperationException when a
        /// null DoubleValue, or text that converts to null, would be written.
        /// </summary>
        public DruckverlustHPaGlobalizer(System.Func<Domaintypes.Thermodynamik.DruckVerlust> getValueFunc, System.Action<Domaintypes.Thermodynamik.DruckVerlust> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DruckverlustHPaGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
