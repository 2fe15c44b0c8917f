/*
 * Holds at most one path point per side (left, right, center) for each collective connection.
 * SammelAnschlussRenderPaths merges the results of many connections into one flat list for
 * rendering. Callers add results to Ergebnisse and set their points, then read them through
 * GetAllPaths or HasAnyResult.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse
{
    public class SammelAnschlussErgebnis
    {
        public SammelAnschlussErgebnis(CntSideConnection sideConnection)
        {
            SideConnection = sideConnection;
        }

        public CntSideConnection SideConnection { get; set; }

        public CntPathPoint LeftConnectionPath { get; set; }

        public CntPathPoint RightConnectionPath { get; set; }

        public CntPathPoint CenterConnectionPath { get; set; }

        public List<CntPathPoint> GetAllPaths()
        {
            // Unset sides are skipped, so the list has zero to three entries in the order left,
            // right, center. No NextPathPoint filter or duplicate removal is applied.
            List<CntPathPoint> paths = new List<CntPathPoint>();

            if(LeftConnectionPath != null)
            {
                paths.Add(LeftConnectionPath);
            }

            if (RightConnectionPath != null)
            {
                paths.Add(RightConnectionPath);
            }

            if (CenterConnectionPath != null)
            {
                paths.Add(CenterConnectionPath);
            }

            return paths;
        }

        public bool HasAnyResult()
        {
            // Matches GetAllPaths: true exactly when that list would be nonempty.
            return LeftConnectionPath != null || RightConnectionPath != null || CenterConnectionPath != null;
        }
    }

    public class SammelAnschlussRenderPaths : IRenderPaths
    {
        public SammelAnschlussRenderPaths()
        {
            Ergebnisse = new List<SammelAnschlussErgebnis>();
        }

        public List<SammelAnschlussErgebnis> Ergebnisse { get; }

        public List<CntPathPoint> GetAllPaths()
        {
            List<CntPathPoint> allPieces = new List<CntPathPoint>();
            foreach (var result in Ergebnisse)
            {
                // A result with no side set would add an empty list anyway, so this check only
                // skips the call.
                if (result.HasAnyResult())
                {
                    allPieces.AddRange(result.GetAllPaths());
                }
            }

            return allPieces;
        }

        public bool HasAnyResult()
        {
            // Builds the full combined list just to learn whether any result has at least one
            // point.
            return GetAllPaths().Any();
        }
    }
}
