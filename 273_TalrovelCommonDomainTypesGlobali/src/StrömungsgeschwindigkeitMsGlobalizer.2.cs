/*
 * Adapts Globalizer<StrömungsGeschwindigkeit> so that values are read, and optionally written,
 * through caller delegates over StrömungsGeschwindigkeit or its nullable form.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class StrömungsgeschwindigkeitMsGlobalizer : Globalizer<StrömungsGeschwindigkeit>
    {
        private static StrömungsgeschwindigkeitMsGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance and returned for every later read.
        /// </summary>
        public static StrömungsgeschwindigkeitMsGlobalizer Global => _instance ?? (_instance = new StrömungsgeschwindigkeitMsGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public StrömungsgeschwindigkeitMsGlobalizer()
            : base((Func<StrömungsGeschwindigkeit>)null)
        {
        }

        public StrömungsgeschwindigkeitMsGlobalizer(Func<StrömungsGeschwindigkeit?> getValueFunc, Action<StrömungsGeschwindigkeit?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public StrömungsgeschwindigkeitMsGlobalizer(Func<StrömungsGeschwindigkeit> getValueFunc, Action<StrömungsGeschwindigkeit> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a fresh, getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new StrömungsgeschwindigkeitMsGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
