/*
 * Collects the path points found for single connections: each EinzelAnschlussErgebnis holds three
 * lists of CntPathPoint for one CntSideConnection. EinzelAnschlussRenderPaths gathers many such
 * results and flattens them through IRenderPaths.GetAllPaths. Callers add results to Ergebnisse
 * and fill the lists before reading the combined list.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse
{
    public class EinzelAnschlussErgebnis
    {
        public EinzelAnschlussErgebnis(CntSideConnection sideConnection )
        {
            SideConnection = sideConnection;
            // All three lists start empty rather than null, so GetAllPaths and HasAnyResult work
            // before anything is filled.
            CenterConnectionPaths = new List<CntPathPoint>();
            LeftConnectionPaths = new List<CntPathPoint>();
            RightConnectionPaths = new List<CntPathPoint>();
        }

        public CntSideConnection SideConnection { get; }

        public List<CntPathPoint> CenterConnectionPaths { get; set; }

        public List<CntPathPoint> LeftConnectionPaths { get; set; }

        public List<CntPathPoint> RightConnectionPaths { get; set; }

        public List<CntPathPoint> GetAllPaths()
        {
            // Union drops duplicates, even within one list, and keeps first-seen order: center,
            // left, right. Points without a NextPathPoint are then removed.
            return CenterConnectionPaths.Union(LeftConnectionPaths).Union(RightConnectionPaths).Where(c => c.NextPathPoint != null).ToList();
        }

        public bool HasAnyResult()
        {
            // Counts entries before the NextPathPoint filter, so it can be true while GetAllPaths
            // returns an empty list.
            return CenterConnectionPaths.Any() || LeftConnectionPaths.Any() || RightConnectionPaths.Any();
        }
    }

    public class EinzelAnschlussRenderPaths : IRenderPaths
    {
        public EinzelAnschlussRenderPaths()
        {
            Ergebnisse = new List<EinzelAnschlussErgebnis>();
        }

        public List<EinzelAnschlussErgebnis> Ergebnisse { get; }

        public List<CntPathPoint> GetAllPaths()
        {
            List<CntPathPoint> allPieces = new List<CntPathPoint>();
            
            // Results with empty lists simply add nothing, so no HasAnyResult check is needed
            // here.
            foreach (var result in Ergebnisse)
            {
                allPieces.AddRange(result.GetAllPaths());
            }

            return allPieces;
        }
    }
}
