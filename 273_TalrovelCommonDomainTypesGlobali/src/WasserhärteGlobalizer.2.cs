/*
 * Globalizer for Wasserhärte behind the unsuffixed GetGlobalValue overload. The class holds no
 * conversion code of its own and relies on the Globalizer base.
 */
using Talrovel.Common.Domaintypes;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WasserhärteGlobalizer : Globalizer<Wasserhärte>
    {
        private static WasserhärteGlobalizer _instance;
        /// <summary>
        /// A single lazily built instance, so a change made to it is seen by every GetGlobalValue
        /// call on a Wasserhärte.
        /// </summary>
        public static WasserhärteGlobalizer Global => _instance ?? (_instance = new WasserhärteGlobalizer());

        public WasserhärteGlobalizer() : base()
        {
        }

        public WasserhärteGlobalizer(Func<Wasserhärte?> getValueFunc,
            Action<Wasserhärte?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public WasserhärteGlobalizer(Func<Wasserhärte> getValueFunc,
            Action<Wasserhärte> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new WasserhärteGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
