/*
 * Picks, from the available pipes, the largest one whose nominal size does not exceed a reference
 * pipe.
 */
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Services.Extensions
{
    public static class RohrExtensions
    {
        public static IRohr WähleGrößtesRohrMitNennweiteKleinerGleich(
            this IRohr referenzRohr,
            IRohr[] verfügbareRohre)
        {
            // Scans from the end and takes the first pipe the reference is not smaller than, which
            // is the largest only if the array is sorted ascending; if none qualifies, the first
            // pipe is returned, and an empty array makes First throw.
            var größteNennweiteKleinerGleich =
                verfügbareRohre
                    .Reverse()
                    .FirstOrDefault(rohr => !referenzRohr.IstRohrKleiner(rohr));

            return größteNennweiteKleinerGleich ??
                  verfügbareRohre.First();
        }
    }
}
