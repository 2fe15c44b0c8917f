/*
 * One of three Verhältnis globalizers. Its class name selects a cm-per-meter-named settings entry,
 * so the same ratio can be shown differently than through VerhältnisWertGlobalizer or
 * VerhältnisProzentGlobalizer.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VerhältnisCmProMeterGlobalizer : Globalizer<Domaintypes.Verhältnis>
    {
        private static VerhältnisCmProMeterGlobalizer _instance;

        public static VerhältnisCmProMeterGlobalizer Global => _instance ?? (_instance = new VerhältnisCmProMeterGlobalizer());

        public VerhältnisCmProMeterGlobalizer()
        {

        }

        /// <summary>
        /// Nullable binding: getter and setter carry Verhältnis?, and null results are passed to
        /// the setter unchanged.
        /// </summary>
        public VerhältnisCmProMeterGlobalizer(System.Func<Domaintypes.Verhältnis?> getValueFunc, System.Action<Domaintypes.Verhältnis?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VerhältnisCmProMeterGlobalizer(System.Func<Domaintypes.Verhältnis> getValueFunc, System.Action<Domaintypes.Verhältnis> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VerhältnisCmProMeterGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
