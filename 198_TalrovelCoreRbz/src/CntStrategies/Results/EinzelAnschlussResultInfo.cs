/*
 * Keeps three mutable lists of path points for one side connection and merges them for output.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    public class EinzelAnschlussResultInfo : IResultInfo
    {
        public EinzelAnschlussResultInfo(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
            CenterConnectionPaths = new List<CntPathPoint>();
            LeftConnectionPaths = new List<CntPathPoint>();
            RightConnectionPaths = new List<CntPathPoint>();
        }

        public CntSideConnection SideConnection { get; }
        public List<CntPathPoint> CenterConnectionPaths { get; set; }
        public List<CntPathPoint> LeftConnectionPaths { get; set; }
        public List<CntPathPoint> RightConnectionPaths { get; set; }

        /// <summary>
        /// Merges center, then left, then right; Union drops duplicates under CntPathPoint's
        /// equality, and the Where leaves out any point with no NextPathPoint linked after it.
        /// </summary>
        public List<CntPathPoint> GetAllPaths() => CenterConnectionPaths
            .Union(LeftConnectionPaths)
            .Union(RightConnectionPaths)
            .Where(c => c.NextPathPoint != null)
            .ToList();

        /// <summary>
        /// Tests the raw lists, so this can be true while GetAllPaths is empty, e.g. when every
        /// stored point lacks a NextPathPoint.
        /// </summary>
        public bool HasAnyResult() => CenterConnectionPaths.Any() || LeftConnectionPaths.Any() || RightConnectionPaths.Any();
    }
}
