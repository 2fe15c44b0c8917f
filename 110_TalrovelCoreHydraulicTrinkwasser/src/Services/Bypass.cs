using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    /// <summary>
    /// Modelliert die Teilstrecken des Bypasses anhand der letztenm Vorlauftsrecke und der ersten Bypass-Teilstrecke der Zirkulation
    /// und den Volumenstrom, der direkt in den Bypass geht.
    /// </summary>
    public class Bypass
    {
        /// <summary>
        /// Letzte Teilstrecken des untersuchten Vorlaufstranges vor dem Bypass.
        /// </summary>
        internal FluidTeilstrecke LetzteVorlaufTeilstrecke { get; set; }
        /// <summary>
        /// Erste Teilstrecke der Zirkulation im Bypass
        /// </summary>
        internal FluidTeilstrecke ErsteBypassTeilstrecke { get; set; }
        /// <summary>
        /// Volumenstrom im Bypass.
        /// </summary>
        internal Volumenstrom? BypassVolumenstrom { get; set; }
    }
}
