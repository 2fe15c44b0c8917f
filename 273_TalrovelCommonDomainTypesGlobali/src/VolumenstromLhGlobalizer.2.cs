/*
 * Globalizer for Volumenstrom used by GetGlobalValueInLh. It is one of four Volumenstrom
 * globalizers (Lh, Lmin, Ls, M3H), and each keeps its own Global singleton.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public class VolumenstromLhGlobalizer : Globalizer<Volumenstrom>
    {
        private static VolumenstromLhGlobalizer _instance;
        public static VolumenstromLhGlobalizer Global => _instance ?? (_instance = new VolumenstromLhGlobalizer());

        public VolumenstromLhGlobalizer() : base()
        {
        }

        public VolumenstromLhGlobalizer(Func<Volumenstrom?> getValueFunc,
            Action<Volumenstrom?> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        public VolumenstromLhGlobalizer(Func<Volumenstrom> getValueFunc,
            Action<Volumenstrom> setValueAction = null) : base(getValueFunc, setValueAction)
        {
        }

        /// <summary>
        /// Clone keeps the concrete class, so a cloned Lh globalizer is still an Lh globalizer
        /// under the new MeasurementSystem.
        /// </summary>
        public override IGlobalizer Clone(MeasurementSystem newSystem)
        {
            return OnClone(new VolumenstromLhGlobalizer() { MeasurementSystem = newSystem });
        }
        
    }
}
