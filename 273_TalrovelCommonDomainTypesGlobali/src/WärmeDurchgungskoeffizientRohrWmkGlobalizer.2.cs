/*
 * Globalizer for WärmeDurchgungskoeffizientRohr, used by one GetGlobalValueInWmK overload. The
 * other overload, for Wärmeleitfähigkeit, goes to WärmeleitfähigkeitWmkGlobalizer, and the
 * argument type decides which one runs.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmeDurchgungskoeffizientRohrWmkGlobalizer : Globalizer<WärmeDurchgungskoeffizientRohr>
    {
        private static WärmeDurchgungskoeffizientRohrWmkGlobalizer _instance;
        public static WärmeDurchgungskoeffizientRohrWmkGlobalizer Global => _instance ?? (_instance = new WärmeDurchgungskoeffizientRohrWmkGlobalizer());

        public WärmeDurchgungskoeffizientRohrWmkGlobalizer() : base()
        {
        }

        /// <summary>
        /// Accepts either nullable or non-nullable delegate pairs, so either kind of property can
        /// be bound. Leaving out the setter passes null to the base.
        /// </summary>
        public WärmeDurchgungskoeffizientRohrWmkGlobalizer(Func<WärmeDurchgungskoeffizientRohr?> getValueFunc,
            Action<WärmeDurchgungskoeffizientRohr?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public WärmeDurchgungskoeffizientRohrWmkGlobalizer(Func<WärmeDurchgungskoeffizientRohr> getValueFunc,
            Action<WärmeDurchgungskoeffizientRohr> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            // The copy keeps this class and only the new MeasurementSystem is set on it before
            // OnClone.
            return OnClone(new WärmeDurchgungskoeffizientRohrWmkGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
