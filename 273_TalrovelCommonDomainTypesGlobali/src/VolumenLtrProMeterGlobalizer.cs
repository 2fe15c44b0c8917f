/*
 * Handles SpezifischerRohrInhalt values. The type argument differs from the class name, which
 * begins with Volumen and is the settings key the base uses. The unsuffixed GetGlobalDisplayString
 * for SpezifischerRohrInhalt goes through its shared instance.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenLtrProMeterGlobalizer : Globalizer<Domaintypes.Geometrie.SpezifischerRohrInhalt>
    {
        private static VolumenLtrProMeterGlobalizer _instance;

        /// <summary>
        /// Created on first use and then shared; with no bound property, only the value-taking
        /// methods give meaningful results.
        /// </summary>
        public static VolumenLtrProMeterGlobalizer Global => _instance ?? (_instance = new VolumenLtrProMeterGlobalizer());

        public VolumenLtrProMeterGlobalizer()
        {

        }

        public VolumenLtrProMeterGlobalizer(System.Func<Domaintypes.Geometrie.SpezifischerRohrInhalt?> getValueFunc, System.Action<Domaintypes.Geometrie.SpezifischerRohrInhalt?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VolumenLtrProMeterGlobalizer(System.Func<Domaintypes.Geometrie.SpezifischerRohrInhalt> getValueFunc, System.Action<Domaintypes.Geometrie.SpezifischerRohrInhalt> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenLtrProMeterGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
