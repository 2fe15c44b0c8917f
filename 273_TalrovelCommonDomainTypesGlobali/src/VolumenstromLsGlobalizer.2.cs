/*
 * Globalizer for Volumenstrom that backs GetGlobalValueInLs. Like its Lh, Lmin and M3H siblings,
 * it adds nothing beyond construction, a lazy singleton and Clone.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromLsGlobalizer : Globalizer<Volumenstrom>
    {
        private static VolumenstromLsGlobalizer _instance;
        /// <summary>
        /// Null until the first read, then set once and returned on every later read.
        /// </summary>
        public static VolumenstromLsGlobalizer Global => _instance ?? (_instance = new VolumenstromLsGlobalizer());

        public VolumenstromLsGlobalizer() : base()
        {
        }

        public VolumenstromLsGlobalizer(Func<Volumenstrom?> getValueFunc,
            Action<Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VolumenstromLsGlobalizer(Func<Volumenstrom> getValueFunc,
            Action<Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromLsGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
