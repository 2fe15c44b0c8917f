/*
 * Adapts Globalizer<Temperatur> to values reached through a caller getter and an optional setter,
 * for Temperatur or Temperatur?.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class TemperaturGlobalizer : Globalizer<Temperatur>
    {
        private static TemperaturGlobalizer _instance;

        /// <summary>
        /// Built on the first read, then cached in _instance for later reads.
        /// </summary>
        public static TemperaturGlobalizer Global => _instance ?? (_instance = new TemperaturGlobalizer());

        /// <summary>
        /// Casting null chooses the non-nullable overload, since a bare null would match both
        /// delegate types.
        /// </summary>
        public TemperaturGlobalizer()
            : base((Func<Temperatur>)null)
        {
        }

        public TemperaturGlobalizer(Func<Temperatur?> getValueFunc, Action<Temperatur?> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        public TemperaturGlobalizer(Func<Temperatur> getValueFunc, Action<Temperatur> setValueAction = null)
            : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The base OnClone completes a getter-less copy using newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new TemperaturGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
