/*
 * Collects per-side entries, each holding up to three single path points, and flattens them into a
 * new list on every call.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    public class SammelAnschlussErgebnis : IErgebnis
    {
        public SammelAnschlussErgebnis()
        {
            Result = new List<SammelAnschlussResultInfo>();
        }

        public List<SammelAnschlussResultInfo> Result { get; }

        public List<CntPathPoint> GetAllPaths()
        {
            List<CntPathPoint> paths = new List<CntPathPoint>();
            foreach (var sammelAnschlussResultInfo in Result)
            {
                // Skips entries with no path set; such an entry's GetAllPaths would be empty
                // anyway, since it leaves out null paths.
                if (sammelAnschlussResultInfo.HasAnyResult())
                {
                    paths.AddRange(sammelAnschlussResultInfo.GetAllPaths());
                }
            }

            return paths;
        }

        /// <summary>
        /// Rebuilds the flattened list just to test whether it has any item.
        /// </summary>
        public bool HasAnyResult() => GetAllPaths().Any();

        public void DebugVisualize()
        {
            foreach (var path in GetAllPaths())
            {
                path.DebugVisualize(includeBualloons: false);
            }
        }
    }
}
