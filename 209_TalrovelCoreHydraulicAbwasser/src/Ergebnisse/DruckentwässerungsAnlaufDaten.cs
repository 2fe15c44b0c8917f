/*
 * Start-up variant of the pressure drainage data, whose flow for pressure-loss calculations falls
 * back to zero when none is set.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    [System.Serializable]
    public class DruckentwässerungsAnlaufDaten : DruckentwässerungsDaten
    {
        protected override Volumenstrom SafeVolumenstrom => Volumenstrom ?? global::Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero;
    }
}
