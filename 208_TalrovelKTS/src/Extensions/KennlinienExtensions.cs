/*
 * Evaluates a flow/pressure-loss curve at a design flow. When the flow lies beyond the curve's
 * range, it falls back to a Kv value instead.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;

namespace Talrovel.KTS.Extensions
{
    internal static class KennlinienExtensions
    {
        public static DruckVerlust BerechneDruckverlust(this DatenReihe<Volumenstrom, DruckVerlust> kennlinie, Volumenstrom auslegungsVolumenstrom)
        {
            // Bei einem Volumenstrom größer der maximalen XWert-Spanne der Kennline den Druckverlust linear per Kv-Wert extrapolieren.
            DruckVerlust auslegungsDruckverlust;
            if(auslegungsVolumenstrom > kennlinie.XMax)
            {
                // The Kv value comes from the curve's own loss at XMax, so the extrapolation
                // starts from the curve's last point. Flows at or below XMax use the curve
                // directly.
                var kvWert = HydraulicCalculator.BerechneKvWert(kennlinie.ErzeugendeFunktion(kennlinie.XMax), kennlinie.XMax);
                auslegungsDruckverlust = HydraulicCalculator.BerechneDruckverlust(kvWert, auslegungsVolumenstrom);
            }
            else 
            {
                auslegungsDruckverlust = kennlinie.ErzeugendeFunktion(auslegungsVolumenstrom);
            }

            return auslegungsDruckverlust;
        }
    }
}
