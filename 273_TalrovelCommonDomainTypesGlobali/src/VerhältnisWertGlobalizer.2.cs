/*
 * Globalizer for Verhältnis, used by the unsuffixed GetGlobalValue extension. Getter and setter
 * delegates, when given, go straight to the Globalizer base.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VerhältnisWertGlobalizer : Globalizer<Verhältnis>
    {
        private static VerhältnisWertGlobalizer _instance;
        /// <summary>
        /// Created lazily on the first read. Later reads return the same object, so every
        /// GetGlobalValue call shares its settings.
        /// </summary>
        public static VerhältnisWertGlobalizer Global => _instance ?? (_instance = new VerhältnisWertGlobalizer());

        public VerhältnisWertGlobalizer() : base()
        {
        }

        public VerhältnisWertGlobalizer(Func<Verhältnis?> getValueFunc,
            Action<Verhältnis?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VerhältnisWertGlobalizer(Func<Verhältnis> getValueFunc,
            Action<Verhältnis> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VerhältnisWertGlobalizer() { MeasurementSystem = newSystem });
        }

    }
}
