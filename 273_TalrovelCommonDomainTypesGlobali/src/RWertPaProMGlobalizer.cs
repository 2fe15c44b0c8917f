/*
 * Adapts Globalizer<RWert> to values reached through a caller getter and an optional setter, for
 * RWert or RWert?.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class RWertPaProMGlobalizer : Globalizer<RWert>
    {
        private static RWertPaProMGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static RWertPaProMGlobalizer Global => _instance ?? (_instance = new RWertPaProMGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public RWertPaProMGlobalizer()
            : base((Func<RWert>)null)
        {
        }

        public RWertPaProMGlobalizer(Func<RWert?> getValueFunc, Action<RWert?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public RWertPaProMGlobalizer(Func<RWert> getValueFunc, Action<RWert> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new RWertPaProMGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
