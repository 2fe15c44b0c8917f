/*
 * Converts a flow velocity into the volume flow through a pipe of the given inner diameter.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class StrömungsGeschwindigkeitExtensions
    {
        /// <summary>
        /// Gibt den aktuellen Volumenstrom bei dieser Strömungsgeschwindigkeit zurück.
        /// </summary>
        public static Volumenstrom GetVolumenstrom(this StrömungsGeschwindigkeit strömungsGeschwindigkeit, Durchmesser innendurchmesser)
        {
            // Q = A · v: cross-section in m² times velocity in m/s gives m³/s, e.g. 0.01 m² at 2
            // m/s yields 0.02 m³/s.
            return Volumenstrom.FromM3ProSec(innendurchmesser.Querschnitt.InM2 * strömungsGeschwindigkeit.InMeterProSec);
        }
    }
}
