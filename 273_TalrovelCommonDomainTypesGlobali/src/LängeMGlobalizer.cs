/*
 * Länge globalizer for the meter-named settings entry, reached by GetGlobalDisplayStringInM. It
 * adds only a type argument, constructors, a shared instance and Clone to the base.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LängeMGlobalizer : Globalizer<Domaintypes.Geometrie.Länge>
    {
        private static LängeMGlobalizer _instance;

        public static LängeMGlobalizer Global => _instance ?? (_instance = new LängeMGlobalizer());

        public LängeMGlobalizer()
        {

        }

        public LängeMGlobalizer(System.Func<Domaintypes.Geometrie.Länge?> getValueFunc, System.Action<Domaintypes.Geometrie.Länge?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        /// <summary>
        /// Non-nullable binding: writing a null DoubleValue, or text that converts to null, raises
        /// InvalidOperationException.
        /// </summary>
        public LängeMGlobalizer(System.Func<Domaintypes.Geometrie.Länge> getValueFunc, System.Action<Domaintypes.Geometrie.Länge> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LängeMGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
