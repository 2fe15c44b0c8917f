/*
 * Globalizer for Verhältnis values that backs GetGlobalValueInProzent. It differs from the other
 * two Verhältnis globalizers only in its class, and each of them has its own Global singleton and
 * Clone.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VerhältnisProzentGlobalizer : Globalizer<Verhältnis>
    {
        private static VerhältnisProzentGlobalizer _instance;
        public static VerhältnisProzentGlobalizer Global => _instance ?? (_instance = new VerhältnisProzentGlobalizer());

        public VerhältnisProzentGlobalizer() : base()
        {
        }

        public VerhältnisProzentGlobalizer(Func<Verhältnis?> getValueFunc,
            Action<Verhältnis?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VerhältnisProzentGlobalizer(Func<Verhältnis> getValueFunc,
            Action<Verhältnis> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            // The copy is built with the parameterless constructor, so no delegates are passed to
            // it. It receives only the new MeasurementSystem before OnClone handles it.
            return OnClone(new VerhältnisProzentGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
