/*
 * Adapts Globalizer<Leistung> to values reached through a caller getter and an optional setter,
 * for Leistung or Leistung?.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class LeistungKwGlobalizer : Globalizer<Leistung>
    {
        private static LeistungKwGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance.
        /// </summary>
        public static LeistungKwGlobalizer Global => _instance ?? (_instance = new LeistungKwGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both.
        /// </summary>
        public LeistungKwGlobalizer()
            : base((Func<Leistung>)null)
        {
        }

        public LeistungKwGlobalizer(Func<Leistung?> getValueFunc, Action<Leistung?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public LeistungKwGlobalizer(Func<Leistung> getValueFunc, Action<Leistung> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new LeistungKwGlobalizer { MeasurementSystem = newSystem });
        }
    }

}
