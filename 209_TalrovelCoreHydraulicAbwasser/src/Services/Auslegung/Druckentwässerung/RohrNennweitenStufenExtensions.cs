using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal static class RohrNennweitenStufenExtensions
    {
        /// <summary>
        /// True when the pipe lies at least <paramref name="anzahlNennweiten"/> nominal size steps
        /// above the previous pipe, the steps being the distinct nominal sizes of the candidate
        /// pipes; without a previous pipe there is nothing to compare and the answer is false.
        /// </summary>
        public static bool IstRohrMindestens_N_NennweitenGrößer(this IRohr rohr, IRohr vorhergehendesRohr, int anzahlNennweiten, IEnumerable<IRohr> alleRohre)
        {
            if (vorhergehendesRohr == null || rohr.Nennweite <= vorhergehendesRohr.Nennweite)
                return false;
            var stufen = alleRohre.Select(r => r.Nennweite)
                .Where(nw => nw > vorhergehendesRohr.Nennweite && nw <= rohr.Nennweite)
                .Distinct()
                .Count();
            return stufen >= anzahlNennweiten;
        }
    }
}
