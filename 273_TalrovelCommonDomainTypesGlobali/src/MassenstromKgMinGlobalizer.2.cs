/*
 * Adapts Globalizer<Massenstrom> to values reached through a caller getter and an optional setter,
 * for Massenstrom or its nullable form.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class MassenstromKgMinGlobalizer : Globalizer<Massenstrom>
    {
        private static MassenstromKgMinGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static MassenstromKgMinGlobalizer Global => _instance ?? (_instance = new MassenstromKgMinGlobalizer());


        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public MassenstromKgMinGlobalizer()
            : base((Func<Massenstrom>)null)
        {
        }

        public MassenstromKgMinGlobalizer(Func<Massenstrom?> getValueFunc, Action<Massenstrom?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public MassenstromKgMinGlobalizer(Func<Massenstrom> getValueFunc, Action<Massenstrom> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new MassenstromKgMinGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
