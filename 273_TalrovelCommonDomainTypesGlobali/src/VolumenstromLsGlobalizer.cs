/*
 * Volumenstrom globalizer behind GetGlobalDisplayStringInLs. It supplies only type, class name,
 * shared instance and Clone; the base maps the name and measurement system to a unit entry.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromLsGlobalizer : Globalizer<Domaintypes.Hydraulik.Volumenstrom>
    {
        private static VolumenstromLsGlobalizer _instance;

        /// <summary>
        /// Built once when first read; it wraps no property, so DoubleValue reads null on it.
        /// </summary>
        public static VolumenstromLsGlobalizer Global => _instance ?? (_instance = new VolumenstromLsGlobalizer());

        public VolumenstromLsGlobalizer()
        {

        }

        public VolumenstromLsGlobalizer(System.Func<Domaintypes.Hydraulik.Volumenstrom?> getValueFunc, System.Action<Domaintypes.Hydraulik.Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VolumenstromLsGlobalizer(System.Func<Domaintypes.Hydraulik.Volumenstrom> getValueFunc, System.Action<Domaintypes.Hydraulik.Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromLsGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
