/*
 * Converts Gefälle values via the Globalizer base, which finds unit and format under this class
 * name for the active measurement system. An instance may wrap a Gefälle or Gefälle? property, so
 * that DoubleValue and StringValue edit it.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class GefälleCmProMeterGlobalizer : Globalizer<Domaintypes.Geometrie.Gefälle>
    {
        private static GefälleCmProMeterGlobalizer _instance;

        /// <summary>
        /// Lazily built shared instance; its null MeasurementSystem defers to the global setting.
        /// </summary>
        public static GefälleCmProMeterGlobalizer Global => _instance ?? (_instance = new GefälleCmProMeterGlobalizer());

        public GefälleCmProMeterGlobalizer()
        {

        }

        public GefälleCmProMeterGlobalizer(System.Func<Domaintypes.Geometrie.Gefälle?> getValueFunc, System.Action<Domaintypes.Geometrie.Gefälle?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public GefälleCmProMeterGlobalizer(System.Func<Domaintypes.Geometrie.Gefälle> getValueFunc, System.Action<Domaintypes.Geometrie.Gefälle> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new GefälleCmProMeterGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
