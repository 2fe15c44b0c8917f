/*
 * Picks the flow a ring section has to carry from its flow details: the hydrant flow when a
 * hydrant is the only demand, otherwise the larger of the summed consumer flow and the flow of the
 * single largest consumer.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    public static class TeilstreckenVolumenstromDetailsExtensions
    {
        public static Volumenstrom GetSummenVolumenstromInklusiveGrößtemVerbraucher(this ITeilstreckenVolumenstromDetails volumenstromDetails)
        {
            // Hydrant-only case: hydrant flow above zero while peak flow plus continuous flow is
            // exactly zero.
            if ((volumenstromDetails.HydrantenVolumenstrom > Volumenstrom.Zero) && (volumenstromDetails.SpitzenVolumenstrom + volumenstromDetails.VolumenstromAllerDauerVerbraucher == Volumenstrom.Zero))
            {
                return volumenstromDetails.HydrantenVolumenstrom;
            }
            // Takes the maximum of both values, e.g. a sum of 0.8 and a largest consumer of 1.2
            // give 1.2.
            var minVolumenstrom = volumenstromDetails.SummenVolumenstromAllerVerbraucher;
            if (minVolumenstrom < volumenstromDetails.VolumenstromDesGrößtenVerbrauchers)
                minVolumenstrom = volumenstromDetails.VolumenstromDesGrößtenVerbrauchers;

            return minVolumenstrom;
        }        
    }
}
