/*
 * Handles RWert values; the Globalizer base looks up unit and format under this class name for the
 * active measurement system. GetGlobalDisplayStringInHpaProM formats through its shared instance.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class RWertHpaProMGlobalizer : Globalizer<Domaintypes.Hydraulik.RWert>
    {
        private static RWertHpaProMGlobalizer _instance;

        public static RWertHpaProMGlobalizer Global => _instance ?? (_instance = new RWertHpaProMGlobalizer());

        public RWertHpaProMGlobalizer()
        {

        }

        public RWertHpaProMGlobalizer(System.Func<Domaintypes.Hydraulik.RWert?> getValueFunc, System.Action<Domaintypes.Hydraulik.RWert?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// For a non-nullable RWert property; if no setter is given, writes to DoubleValue and
        /// StringValue are ignored.
        /// </summary>
        public RWertHpaProMGlobalizer(System.Func<Domaintypes.Hydraulik.RWert> getValueFunc, System.Action<Domaintypes.Hydraulik.RWert> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new RWertHpaProMGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
