/*
 * Second Volumen globalizer, reached by GetGlobalDisplayStringInM3; its class name selects a
 * different settings entry than VolumenLtrGlobalizer's. The base does all formatting.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenM3Globalizer : Globalizer<Domaintypes.Geometrie.Volumen>
    {
        private static VolumenM3Globalizer _instance;

        public static VolumenM3Globalizer Global => _instance ?? (_instance = new VolumenM3Globalizer());

        public VolumenM3Globalizer()
        {

        }

        public VolumenM3Globalizer(System.Func<Domaintypes.Geometrie.Volumen?> getValueFunc, System.Action<Domaintypes.Geometrie.Volumen?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VolumenM3Globalizer(System.Func<Domaintypes.Geometrie.Volumen> getValueFunc, System.Action<Domaintypes.Geometrie.Volumen> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The clone keeps getter and setter and sets only the measurement system.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenM3Globalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
