/*
 * Globalizer for ZetaWert behind the unsuffixed GetGlobalValue overload for that type, with a lazy
 * Global singleton and a Clone that switches MeasurementSystem.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class ZetaWertGlobalizer : Globalizer<ZetaWert>
    {
        private static ZetaWertGlobalizer _instance;
        /// <summary>
        /// Null until the first read, which stores the new instance for all later callers.
        /// </summary>
        public static ZetaWertGlobalizer Global => _instance ?? (_instance = new ZetaWertGlobalizer());

        public ZetaWertGlobalizer() : base()
        {
        }

        public ZetaWertGlobalizer(Func<ZetaWert?> getValueFunc,
            Action<ZetaWert?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public ZetaWertGlobalizer(Func<ZetaWert> getValueFunc,
            Action<ZetaWert> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new ZetaWertGlobalizer() { MeasurementSystem = newSystem });
        }
    }
}
