/*
 * Globalizer for KvWert values, keyed in the settings by this class name;
 * GetGlobalDisplayStringInM3H on a KvWert calls its Global instance. Conversion and formatting
 * live entirely in the base.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class KvWertM3HGlobalizer : Globalizer<Domaintypes.Hydraulik.KvWert>
    {
        private static KvWertM3HGlobalizer _instance;

        public static KvWertM3HGlobalizer Global => _instance ?? (_instance = new KvWertM3HGlobalizer());

        public KvWertM3HGlobalizer()
        {

        }

        public KvWertM3HGlobalizer(System.Func<Domaintypes.Hydraulik.KvWert?> getValueFunc, System.Action<Domaintypes.Hydraulik.KvWert?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public KvWertM3HGlobalizer(System.Func<Domaintypes.Hydraulik.KvWert> getValueFunc, System.Action<Domaintypes.Hydraulik.KvWert> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Only the measurement system changes in the clone; OnClone carries getter and setter
        /// over.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new KvWertM3HGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
