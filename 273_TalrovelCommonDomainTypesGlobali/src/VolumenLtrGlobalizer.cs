/*
 * Volumen globalizer for the litre-named settings entry, used by GetGlobalDisplayStringInLtr;
 * VolumenM3Globalizer handles the same type under another entry.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenLtrGlobalizer : Globalizer<Domaintypes.Geometrie.Volumen>
    {
        private static VolumenLtrGlobalizer _instance;

        public static VolumenLtrGlobalizer Global => _instance ?? (_instance = new VolumenLtrGlobalizer());

        public VolumenLtrGlobalizer()
        {

        }

        public VolumenLtrGlobalizer(System.Func<Domaintypes.Geometrie.Volumen?> getValueFunc, System.Action<Domaintypes.Geometrie.Volumen?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Non-nullable binding; reading DoubleValue goes through this getter before any nullable
        /// one.
        /// </summary>
        public VolumenLtrGlobalizer(System.Func<Domaintypes.Geometrie.Volumen> getValueFunc, System.Action<Domaintypes.Geometrie.Volumen> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenLtrGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
