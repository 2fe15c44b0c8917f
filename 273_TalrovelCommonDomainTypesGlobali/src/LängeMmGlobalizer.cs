/*
 * Länge globalizer whose class name selects the millimetre-named settings entry;
 * GetGlobalDisplayStringInMm on a Länge uses it. The base performs every conversion via that
 * entry.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LängeMmGlobalizer : Globalizer<Domaintypes.Geometrie.Länge>
    {
        private static LängeMmGlobalizer _instance;

        /// <summary>
        /// Its MeasurementSystem is never set here, so each call follows
        /// GlobalizerSetting.MeasurementSystem.
        /// </summary>
        public static LängeMmGlobalizer Global => _instance ?? (_instance = new LängeMmGlobalizer());

        public LängeMmGlobalizer()
        {

        }

        public LängeMmGlobalizer(System.Func<Domaintypes.Geometrie.Länge?> getValueFunc, System.Action<Domaintypes.Geometrie.Länge?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public LängeMmGlobalizer(System.Func<Domaintypes.Geometrie.Länge> getValueFunc, System.Action<Domaintypes.Geometrie.Länge> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LängeMmGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
