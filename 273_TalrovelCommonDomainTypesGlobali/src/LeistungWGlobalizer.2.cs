/*
 * Adapts Globalizer<Leistung> to values reached through a caller getter and an optional setter,
 * for Leistung or Leistung?.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LeistungWGlobalizer : Globalizer<Leistung>
    {
        private static LeistungWGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance.
        /// </summary>
        public static LeistungWGlobalizer Global => _instance ?? (_instance = new LeistungWGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both.
        /// </summary>
        public LeistungWGlobalizer()
            : base((Func<Leistung>)null)
        {
        }

        public LeistungWGlobalizer(Func<Leistung?> getValueFunc, Action<Leistung?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public LeistungWGlobalizer(Func<Leistung> getValueFunc, Action<Leistung> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LeistungWGlobalizer { MeasurementSystem = newSystem });
        }
    }

}
