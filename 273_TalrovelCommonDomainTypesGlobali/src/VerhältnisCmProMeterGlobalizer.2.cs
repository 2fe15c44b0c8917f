/*
 * Globalizer for Verhältnis values, read by GetGlobalValueInCmProMeter through the Global
 * singleton. Its constructors only pass optional getter and setter delegates on to the Globalizer
 * base, and Clone builds a fresh instance for another MeasurementSystem.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VerhältnisCmProMeterGlobalizer : Globalizer<Verhältnis>
    {
        private static VerhältnisCmProMeterGlobalizer _instance;
        /// <summary>
        /// Built on first access and reused after that, so state set on it is shared by every
        /// caller.
        /// </summary>
        public static VerhältnisCmProMeterGlobalizer Global => _instance ?? (_instance = new VerhältnisCmProMeterGlobalizer());

        public VerhältnisCmProMeterGlobalizer() : base()
        {
        }

        public VerhältnisCmProMeterGlobalizer(Func<Verhältnis?> getValueFunc,
            Action<Verhältnis?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VerhältnisCmProMeterGlobalizer(Func<Verhältnis> getValueFunc,
            Action<Verhältnis> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VerhältnisCmProMeterGlobalizer() { MeasurementSystem = newSystem });
        }
    }
}
