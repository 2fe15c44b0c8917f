/*
 * Formats and parses Durchmesser values under the settings entry named for this class, which is
 * separate from DurchmesserGlobalizer's entry. All conversion logic sits in the Globalizer base
 * and the GlobalizerItem it looks up.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DurchmesserCmGlobalizer : Globalizer<Domaintypes.Geometrie.Durchmesser>
    {
        private static DurchmesserCmGlobalizer _instance;

        public static DurchmesserCmGlobalizer Global => _instance ?? (_instance = new DurchmesserCmGlobalizer());

        public DurchmesserCmGlobalizer()
        {

        }

        public DurchmesserCmGlobalizer(System.Func<Domaintypes.Geometrie.Durchmesser?> getValueFunc, System.Action<Domaintypes.Geometrie.Durchmesser?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public DurchmesserCmGlobalizer(System.Func<Domaintypes.Geometrie.Durchmesser> getValueFunc, System.Action<Domaintypes.Geometrie.Durchmesser> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The clone shares the original's getter and setter, so edits through either affect the
        /// same property, but it resolves units for newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DurchmesserCmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
