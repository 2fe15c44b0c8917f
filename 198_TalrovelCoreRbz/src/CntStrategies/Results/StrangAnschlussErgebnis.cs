/*
 * Defines two result containers and their entry types, where each entry holds one path point for a
 * side connection. The containers project each entry's single point into a new list on every call,
 * and their HasAnyResult tests only the length of that list.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Base;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    public class StrangAnschlussErgebnis : IErgebnis
    {
        public StrangAnschlussErgebnis()
        {
            Result = new List<StrangAnschlussResultInfo>();
        }

        public List<StrangAnschlussResultInfo> Result { get; }

        /// <summary>
        /// Yields one element per entry, taken as StrangPath stands, so the count equals
        /// Result.Count.
        /// </summary>
        public List<CntPathPoint> GetAllPaths() => Result.Select(r => r.StrangPath).ToList();

        /// <summary>
        /// Counts entries rather than set paths, so one entry is enough even if its StrangPath is
        /// unset.
        /// </summary>
        public bool HasAnyResult() => GetAllPaths().Any();
    }

    public class StrangVerbindungsErgebnis : IErgebnis
    {
        public StrangVerbindungsErgebnis()
        {
            Result = new List<StrangVerbindungsResultInfo>();
        }

        public List<StrangVerbindungsResultInfo> Result { get; }

        /// <summary>
        /// Same projection over DirekteNebenlüftungPath, one element per entry.
        /// </summary>
        public List<CntPathPoint> GetAllPaths() => Result.Select(r => r.DirekteNebenlüftungPath).ToList();

        public bool HasAnyResult() => GetAllPaths().Any();

        public void DebugVisualize()
        {
            foreach (var path in GetAllPaths())
            {
                path.DebugVisualize(includeBualloons: false);
            }
        }
    }

    public class StrangAnschlussResultInfo : IResultInfo
    {
        public StrangAnschlussResultInfo(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
        }

        public CntSideConnection SideConnection { get; set; }
        public CntPathPoint StrangPath { get; set; }

        /// <summary>
        /// Always a one-item list holding StrangPath as it stands, while HasAnyResult checks that
        /// value for null.
        /// </summary>
        public List<CntPathPoint> GetAllPaths() => new List<CntPathPoint> { StrangPath };

        public bool HasAnyResult() => StrangPath != null;
    }

    public class StrangVerbindungsResultInfo : IResultInfo
    {
        public StrangVerbindungsResultInfo(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
        }

        public CntSideConnection SideConnection { get; set; }
        public CntPathPoint DirekteNebenlüftungPath { get; set; }

        /// <summary>
        /// Same one-item shape as StrangAnschlussResultInfo.GetAllPaths.
        /// </summary>
        public List<CntPathPoint> GetAllPaths() => new List<CntPathPoint> { DirekteNebenlüftungPath };

        public bool HasAnyResult() => DirekteNebenlüftungPath != null;
    }
}
