/*
 * Globalizer for WärmestromRohr, used by GetGlobalValueInWm, which is the only extension in
 * ValueExtensionMethods that takes a WärmestromRohr.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class WärmestromRohrWmGlobalizer : Globalizer<WärmestromRohr>
    {
        private static WärmestromRohrWmGlobalizer _instance;
        /// <summary>
        /// Created on its first read and then reused for every later GetGlobalValueInWm call.
        /// </summary>
        public static WärmestromRohrWmGlobalizer Global => _instance ?? (_instance = new WärmestromRohrWmGlobalizer());

        public WärmestromRohrWmGlobalizer() : base()
        {
        }

        public WärmestromRohrWmGlobalizer(Func<WärmestromRohr?> getValueFunc,
            Action<WärmestromRohr?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public WärmestromRohrWmGlobalizer(Func<WärmestromRohr> getValueFunc,
            Action<WärmestromRohr> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new WärmestromRohrWmGlobalizer() { MeasurementSystem = newSystem });
        }

    }
}
