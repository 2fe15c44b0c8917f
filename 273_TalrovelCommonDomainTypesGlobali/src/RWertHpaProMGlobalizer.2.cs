/*
 * Adapts Globalizer<RWert> to values reached through a caller getter and an optional setter, for
 * RWert or RWert?.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class RWertHpaProMGlobalizer : Globalizer<RWert>
    {
        private static RWertHpaProMGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static RWertHpaProMGlobalizer Global => _instance ?? (_instance = new RWertHpaProMGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public RWertHpaProMGlobalizer()
            : base((Func<RWert>)null)
        {
        }

        public RWertHpaProMGlobalizer(Func<RWert?> getValueFunc, Action<RWert?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public RWertHpaProMGlobalizer(Func<RWert> getValueFunc, Action<RWert> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new RWertHpaProMGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
