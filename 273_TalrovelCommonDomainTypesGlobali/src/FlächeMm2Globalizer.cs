/*
 * Second Fläche globalizer, differing from FlächeM2Globalizer only by class name and therefore by
 * the settings entry the base resolves. GetGlobalDisplayStringInMm2 goes through its shared
 * instance.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class FlächeMm2Globalizer : Globalizer<Domaintypes.Geometrie.Fläche>
    {
        private static FlächeMm2Globalizer _instance;

        public static FlächeMm2Globalizer Global => _instance ?? (_instance = new FlächeMm2Globalizer());

        public FlächeMm2Globalizer()
        {

        }

        public FlächeMm2Globalizer(System.Func<Domaintypes.Geometrie.Fläche?> getValueFunc, System.Action<Domaintypes.Geometrie.Fläche?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public FlächeMm2Globalizer(System.Func<Domaintypes.Geometrie.Fläche> getValueFunc, System.Action<Domaintypes.Geometrie.Fläche> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Returns a new instance tied to newSystem; OnClone copies the bound delegates from this
        /// one.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new FlächeMm2Globalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
