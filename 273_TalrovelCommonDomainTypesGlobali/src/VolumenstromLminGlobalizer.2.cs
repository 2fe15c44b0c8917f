/*
 * Globalizer for Volumenstrom that GetGlobalValueInLmin reads through Global. Its constructors
 * pass optional getter and setter delegates to the Globalizer base unchanged.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromLminGlobalizer : Globalizer<Volumenstrom>
    {
        private static VolumenstromLminGlobalizer _instance;
        public static VolumenstromLminGlobalizer Global => _instance ?? (_instance = new VolumenstromLminGlobalizer());

        public VolumenstromLminGlobalizer() : base()
        {
        }

        public VolumenstromLminGlobalizer(Func<Volumenstrom?> getValueFunc,
            Action<Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VolumenstromLminGlobalizer(Func<Volumenstrom> getValueFunc,
            Action<Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// The new instance carries only newSystem into OnClone; it is built without any delegates
        /// this instance may hold.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromLminGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
