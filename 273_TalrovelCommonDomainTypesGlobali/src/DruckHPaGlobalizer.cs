/*
 * A second Druck globalizer next to DruckBarGlobalizer. Because the base keys its settings lookup
 * on the class name, the two can render the same pressure with different units.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DruckHPaGlobalizer : Globalizer<Domaintypes.Thermodynamik.Druck>
    {
        private static DruckHPaGlobalizer _instance;

        /// <summary>
        /// Shared instance, created on first use, with no delegates and no system of its own; the
        /// extension methods call it.
        /// </summary>
        public static DruckHPaGlobalizer Global => _instance ?? (_instance = new DruckHPaGlobalizer());

        public DruckHPaGlobalizer()
        {

        }

        public DruckHPaGlobalizer(System.Func<Domaintypes.Thermodynamik.Druck?> getValueFunc, System.Action<Domaintypes.Thermodynamik.Druck?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public DruckHPaGlobalizer(System.Func<Domaintypes.Thermodynamik.Druck> getValueFunc, System.Action<Domaintypes.Thermodynamik.Druck> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DruckHPaGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
