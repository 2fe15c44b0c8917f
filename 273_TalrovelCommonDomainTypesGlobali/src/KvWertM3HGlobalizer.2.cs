/*
 * Adapts Globalizer<KvWert> to values reached through a caller getter and an optional setter,
 * nullable or not.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class KvWertM3HGlobalizer : Globalizer<KvWert>
    {
        private static KvWertM3HGlobalizer _instance;

        /// <summary>
        /// The cast picks the non-nullable base overload; an uncast null would be ambiguous.
        /// </summary>
        public KvWertM3HGlobalizer()
            : base((Func<KvWert>)null)
        {
        }

        public KvWertM3HGlobalizer(Func<KvWert?> getValueFunc, Action<KvWert?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public KvWertM3HGlobalizer(Func<KvWert> getValueFunc, Action<KvWert> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Created lazily on first access, then reused.
        /// </summary>
        public static KvWertM3HGlobalizer Global => _instance ?? (_instance = new KvWertM3HGlobalizer());

        /// <summary>
        /// Returns the base OnClone result for a getter-less instance set to newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new KvWertM3HGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
