/*
 * Adapts Globalizer<TemperaturDifferenz> so that values are read, and optionally written, through
 * caller delegates over TemperaturDifferenz or its nullable form.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class TemperaturDifferenzGlobalizer : Globalizer<TemperaturDifferenz>
    {
        private static TemperaturDifferenzGlobalizer _instance;

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public TemperaturDifferenzGlobalizer()
            : base((Func<TemperaturDifferenz>)null)
        {
        }

        public TemperaturDifferenzGlobalizer(Func<TemperaturDifferenz?> getValueFunc, Action<TemperaturDifferenz?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public TemperaturDifferenzGlobalizer(Func<TemperaturDifferenz> getValueFunc, Action<TemperaturDifferenz> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static TemperaturDifferenzGlobalizer Global => _instance ?? (_instance = new TemperaturDifferenzGlobalizer());

        /// <summary>
        /// The base OnClone completes a fresh, getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new TemperaturDifferenzGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
