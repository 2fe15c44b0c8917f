/*
 * Globalizer for Fläche under the entry named after this class; GetGlobalDisplayStringInM2 reaches
 * it via Global. The base picks unit and format from that entry and the current measurement
 * system.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class FlächeM2Globalizer : Globalizer<Domaintypes.Geometrie.Fläche>
    {
        private static FlächeM2Globalizer _instance;

        public static FlächeM2Globalizer Global => _instance ?? (_instance = new FlächeM2Globalizer());

        public FlächeM2Globalizer()
        {

        }

        public FlächeM2Globalizer(System.Func<Domaintypes.Geometrie.Fläche?> getValueFunc, System.Action<Domaintypes.Geometrie.Fläche?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Use this overload for a non-nullable Fläche property; if a setter is given, writing a
        /// null DoubleValue throws.
        /// </summary>
        public FlächeM2Globalizer(System.Func<Domaintypes.Geometrie.Fläche> getValueFunc, System.Action<Domaintypes.Geometrie.Fläche> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new FlächeM2Globalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
