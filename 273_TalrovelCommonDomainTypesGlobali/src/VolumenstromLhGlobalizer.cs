/*
 * Volumenstrom globalizer for the per-hour litre entry. It is one of four flow classes that share
 * a type and differ only by class name, and so by the settings entry the base resolves.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromLhGlobalizer : Globalizer<Domaintypes.Hydraulik.Volumenstrom>
    {
        private static VolumenstromLhGlobalizer _instance;

        public static VolumenstromLhGlobalizer Global => _instance ?? (_instance = new VolumenstromLhGlobalizer());

        public VolumenstromLhGlobalizer()
        {

        }

        /// <summary>
        /// For a nullable flow property; writes pass the converted value, null included, straight
        /// to the setter.
        /// </summary>
        public VolumenstromLhGlobalizer(System.Func<Domaintypes.Hydraulik.Volumenstrom?> getValueFunc, System.Action<Domaintypes.Hydraulik.Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VolumenstromLhGlobalizer(System.Func<Domaintypes.Hydraulik.Volumenstrom> getValueFunc, System.Action<Domaintypes.Hydraulik.Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromLhGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
