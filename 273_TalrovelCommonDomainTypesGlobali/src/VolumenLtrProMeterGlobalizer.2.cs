/*
 * Globalizer for SpezifischerRohrInhalt. It is reached by the unsuffixed GetGlobalValue extension,
 * even though its class name refers to Volumen per meter.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenLtrProMeterGlobalizer : Globalizer<SpezifischerRohrInhalt>
    {
        private static VolumenLtrProMeterGlobalizer _instance;
        public static VolumenLtrProMeterGlobalizer Global => _instance ?? (_instance = new VolumenLtrProMeterGlobalizer());

        public VolumenLtrProMeterGlobalizer() : base()
        {
        }

        /// <summary>
        /// There are two constructor overloads, one taking nullable and one taking plain delegates,
        /// so either kind of property can be bound. The setter may be left out, and then null is
        /// passed to the base.
        /// </summary>
        public VolumenLtrProMeterGlobalizer(Func<SpezifischerRohrInhalt?> getValueFunc,
            Action<SpezifischerRohrInhalt?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VolumenLtrProMeterGlobalizer(Func<SpezifischerRohrInhalt> getValueFunc,
            Action<SpezifischerRohrInhalt> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenLtrProMeterGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
