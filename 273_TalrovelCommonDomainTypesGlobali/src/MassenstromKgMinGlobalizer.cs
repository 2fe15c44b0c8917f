/*
 * Massenstrom globalizer for the per-minute settings entry, one of three mass-flow classes that
 * differ only in name. Since the base keys on the class name, each renders the same flow through
 * its own entry.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    public class MassenstromKgMinGlobalizer : Globalizer<Domaintypes.Hydraulik.Massenstrom>
    {
        private static MassenstromKgMinGlobalizer _instance;

        public static MassenstromKgMinGlobalizer Global => _instance ?? (_instance = new MassenstromKgMinGlobalizer());

        public MassenstromKgMinGlobalizer()
        {

        }

        /// <summary>
        /// Binds a Massenstrom? property; without a getter, DoubleValue is null and StringValue is
        /// empty.
        /// </summary>
        public MassenstromKgMinGlobalizer(System.Func<Domaintypes.Hydraulik.Massenstrom?> getValueFunc, System.Action<Domaintypes.Hydraulik.Massenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public MassenstromKgMinGlobalizer(System.Func<Domaintypes.Hydraulik.Massenstrom> getValueFunc, System.Action<Domaintypes.Hydraulik.Massenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new MassenstromKgMinGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
