/*
 * Actual-state variant of the pressure drainage data: the flow used for pressure losses is the set
 * flow, or zero when none is set.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    [System.Serializable]
    public class DruckentwässerungsIstDaten : DruckentwässerungsDaten
    {
        protected override Volumenstrom SafeVolumenstrom => Volumenstrom ?? global::Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero;
    }
}
