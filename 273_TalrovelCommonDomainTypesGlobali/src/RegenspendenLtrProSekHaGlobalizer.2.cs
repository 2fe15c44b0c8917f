/*
 * Adapts Globalizer<Regenspende> so that values are read, and optionally written, through caller
 * delegates over Regenspende or its nullable form.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class RegenspendenLtrProSekHaGlobalizer : Globalizer<Regenspende>
    {
        private static RegenspendenLtrProSekHaGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static RegenspendenLtrProSekHaGlobalizer Global => _instance ?? (_instance = new RegenspendenLtrProSekHaGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public RegenspendenLtrProSekHaGlobalizer()
            : base((Func<Regenspende>)null)
        {
        }

        public RegenspendenLtrProSekHaGlobalizer(Func<Regenspende?> getValueFunc, Action<Regenspende?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public RegenspendenLtrProSekHaGlobalizer(Func<Regenspende> getValueFunc, Action<Regenspende> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a fresh, getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new RegenspendenLtrProSekHaGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
