/*
 * ZetaWert globalizer behind the unsuffixed GetGlobalDisplayString overload; number and unit come
 * from the settings entry for this class name and measurement system.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class ZetaWertGlobalizer : Globalizer<Domaintypes.Hydraulik.ZetaWert>
    {
        private static ZetaWertGlobalizer _instance;

        public static ZetaWertGlobalizer Global => _instance ?? (_instance = new ZetaWertGlobalizer());

        public ZetaWertGlobalizer()
        {

        }

        public ZetaWertGlobalizer(System.Func<Domaintypes.Hydraulik.ZetaWert?> getValueFunc, System.Action<Domaintypes.Hydraulik.ZetaWert?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Binds a non-nullable ZetaWert; omit the setter for a read-only binding.
        /// </summary>
        public ZetaWertGlobalizer(System.Func<Domaintypes.Hydraulik.ZetaWert> getValueFunc, System.Action<Domaintypes.Hydraulik.ZetaWert> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new ZetaWertGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
