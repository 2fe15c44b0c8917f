/*
 * Default Durchmesser globalizer, used by GetGlobalDisplayStringInMm for diameters. It supplies
 * only the type and the class name that the base uses as its settings key; the base does every
 * conversion.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class DurchmesserGlobalizer : Globalizer<Domaintypes.Geometrie.Durchmesser>
    {
        private static DurchmesserGlobalizer _instance;

        public static DurchmesserGlobalizer Global => _instance ?? (_instance = new DurchmesserGlobalizer());

        /// <summary>
        /// Without an explicit base call, this binds to the base constructor whose parameters are
        /// all optional, leaving all delegates null.
        /// </summary>
        public DurchmesserGlobalizer()
        {

        }

        public DurchmesserGlobalizer(System.Func<Domaintypes.Geometrie.Durchmesser?> getValueFunc, System.Action<Domaintypes.Geometrie.Durchmesser?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public DurchmesserGlobalizer(System.Func<Domaintypes.Geometrie.Durchmesser> getValueFunc, System.Action<Domaintypes.Geometrie.Durchmesser> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new DurchmesserGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
