/*
 * Scans the array from its end and returns the first pipe for which referenzRohr.IstRohrKleiner is
 * false. If no pipe qualifies, it falls back to the array's first pipe, and an empty array makes
 * First throw.
 */
using System.Linq;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
  public static class RohrExtensions
  {
    public static IRohr WähleGrößtesRohrMitNennweiteKleinerGleich(this IRohr referenzRohr, IRohr[] verfügbareRohre)
    {
      return verfügbareRohre.Reverse().FirstOrDefault(rohr => !referenzRohr.IstRohrKleiner(rohr)) ?? verfügbareRohre.First();
    }
  }
}
