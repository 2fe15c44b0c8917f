/*
 * Collects per-side result entries and, on each call, flattens their already filtered paths into
 * one new list in entry order.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    public class EinzelAnschlussErgebnis : IErgebnis
    {
        public EinzelAnschlussErgebnis()
        {
            Result = new List<EinzelAnschlussResultInfo>();
        }

        public List<EinzelAnschlussResultInfo> Result { get; }

        public List<CntPathPoint> GetAllPaths()
        {
            var paths = new List<CntPathPoint>();
            foreach (var einzelAnschlussResultInfo in Result)
            {
                paths.AddRange(einzelAnschlussResultInfo.GetAllPaths());
            }

            return paths;
        }

        /// <summary>
        /// True only if some entry yields a path after its own filtering, so entries that hold only
        /// points without a NextPathPoint do not count.
        /// </summary>
        public bool HasAnyResult() => GetAllPaths().Any();

        /// <summary>
        /// Draws every flattened path for debugging, with includeBualloons passed as false.
        /// </summary>
        public void DebugVisualize()
        {
            foreach (var path in GetAllPaths())
            {
                path.DebugVisualize(includeBualloons: false);
            }
        }
    }
}
