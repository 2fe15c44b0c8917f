/*
 * One of three Länge globalizers; the Globalizer base uses this class name and the measurement
 * system to choose unit and format. GetGlobalDisplayStringInCm goes through its shared instance.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LängeCmGlobalizer : Globalizer<Domaintypes.Geometrie.Länge>
    {
        private static LängeCmGlobalizer _instance;

        public static LängeCmGlobalizer Global => _instance ?? (_instance = new LängeCmGlobalizer());

        public LängeCmGlobalizer()
        {

        }

        public LängeCmGlobalizer(System.Func<Domaintypes.Geometrie.Länge?> getValueFunc, System.Action<Domaintypes.Geometrie.Länge?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public LängeCmGlobalizer(System.Func<Domaintypes.Geometrie.Länge> getValueFunc, System.Action<Domaintypes.Geometrie.Länge> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// A clone keeps the binding but formats for newSystem instead of following the global
        /// setting.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LängeCmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
