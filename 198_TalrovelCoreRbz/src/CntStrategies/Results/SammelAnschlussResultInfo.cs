/*
 * Holds at most one left, one right and one center path point for a side connection, all settable
 * after construction.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    public class SammelAnschlussResultInfo
    {
        public SammelAnschlussResultInfo(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
        }

        public CntSideConnection SideConnection { get; set; }
        public CntPathPoint LeftConnectionPath { get; set; }
        public CntPathPoint RightConnectionPath { get; set; }
        public CntPathPoint CenterConnectionPath { get; set; }

        /// <summary>
        /// Returns the set paths in left, right, center order and skips nulls, so the list has zero
        /// to three items; e.g. with only the center set it holds one point.
        /// </summary>
        public List<CntPathPoint> GetAllPaths()
        {
            var result = new List<CntPathPoint>();

            if (LeftConnectionPath != null)
            {
                result.Add(LeftConnectionPath);
            }

            if (RightConnectionPath != null)
            {
                result.Add(RightConnectionPath);
            }

            if (CenterConnectionPath != null)
            {
                result.Add(CenterConnectionPath);
            }

            return result;
        }

        /// <summary>
        /// Agrees with GetAllPaths: true exactly when that list would have at least one item.
        /// </summary>
        public bool HasAnyResult() => LeftConnectionPath != null || RightConnectionPath != null || CenterConnectionPath != null;
    }
}
