/*
 * Adapts Globalizer<Massenstrom> to values reached through a caller getter and an optional setter,
 * for Massenstrom or its nullable form.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class MassenstromKgSecGlobalizer : Globalizer<Massenstrom>
    {
        private static MassenstromKgSecGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static MassenstromKgSecGlobalizer Global => _instance ?? (_instance = new MassenstromKgSecGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public MassenstromKgSecGlobalizer()
            : base((Func<Massenstrom>)null)
        {
        }

        public MassenstromKgSecGlobalizer(Func<Massenstrom?> getValueFunc, Action<Massenstrom?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public MassenstromKgSecGlobalizer(Func<Massenstrom> getValueFunc, Action<Massenstrom> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new MassenstromKgSecGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
