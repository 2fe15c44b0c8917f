/*
 * Volumenstrom globalizer for the cubic-metre-per-hour entry, reached by the Volumenstrom overload
 * of GetGlobalDisplayStringInM3H. Conversions go through the GlobalizerItem the base finds for
 * this class name.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromM3HGlobalizer : Globalizer<Domaintypes.Hydraulik.Volumenstrom>
    {
        private static VolumenstromM3HGlobalizer _instance;

        public static VolumenstromM3HGlobalizer Global => _instance ?? (_instance = new VolumenstromM3HGlobalizer());

        public VolumenstromM3HGlobalizer()
        {

        }

        public VolumenstromM3HGlobalizer(System.Func<Domaintypes.Hydraulik.Volumenstrom?> getValueFunc, System.Action<Domaintypes.Hydraulik.Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Non-nullable binding: writing text that converts to null throws
        /// InvalidOperationException instead of reaching the setter.
        /// </summary>
        public VolumenstromM3HGlobalizer(System.Func<Domaintypes.Hydraulik.Volumenstrom> getValueFunc, System.Action<Domaintypes.Hydraulik.Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromM3HGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
