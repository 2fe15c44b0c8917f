/*
 * Volumenstrom globalizer used by GetGlobalDisplayStringInLmin; the using directive allows
 * unqualified Func and Action in its constructors. The base resolves unit and format from this
 * class name.
 */
using System;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromLminGlobalizer : Globalizer<Domaintypes.Hydraulik.Volumenstrom>
    {
        private static VolumenstromLminGlobalizer _instance;

        public static VolumenstromLminGlobalizer Global => _instance ?? (_instance = new VolumenstromLminGlobalizer());

        public VolumenstromLminGlobalizer()
        {

        }

        public VolumenstromLminGlobalizer(Func<Domaintypes.Hydraulik.Volumenstrom?> getValueFunc, Action<Domaintypes.Hydraulik.Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }
        public VolumenstromLminGlobalizer(Func<Domaintypes.Hydraulik.Volumenstrom> getValueFunc, Action<Domaintypes.Hydraulik.Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Copies the binding into a new instance that formats for newSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromLminGlobalizer
            {
                MeasurementSystem = newSystem
            });
        }
    }
}
