/*
 * Builds riser paths for a room from the collected connection results made earlier.
 * TryGetStrangAnschlussErgebnis groups every result entry by its side connection and skips side
 * connections that already have a throughout line. For each remaining one, it gathers endpoint
 * points, sorts them top-down and links them into one path chain. It then adds straight
 * bottom-to-top paths on AdditionalLayerToConnect between unconnected bottom and top side
 * connections that share an X position. Subclasses supply validity, the extra layer and the layer
 * priorities.
 */
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;
using Talrovel.Core.Rbz.Services.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Basisklasse für alle Strang-Anschlussstrategien
    /// </summary>
    public abstract class StrangStrategyBase : CntStrategy, IStrangStrategy
    {
        public abstract bool IsValidStrategy { get; }
        /// <summary>
        /// Layer used for the extra bottom-to-top paths; subclasses override it to enable them.
        /// </summary>
        public virtual string AdditionalLayerToConnect => string.Empty;
        public abstract string[] LayerPriorities { get; }

        protected StrangStrategyBase(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
        }

        public StrangAnschlussErgebnis TryGetStrangAnschlussErgebnis(List<SammelAnschlussErgebnis> sammelAnschlussErgebnisse, CntRoom cntRoom)
        {
            // An invalid strategy returns null before any work, the same value returned when
            // nothing is found.
            if (!IsValidStrategy) return null;
            StrangAnschlussErgebnis ergebnis = new StrangAnschlussErgebnis();

            // Entries from all collected results are flattened and grouped by their SideConnection
            // key, so entries for one side connection from different results merge into one path.
            foreach (var conn in sammelAnschlussErgebnisse
                                    .SelectMany(s => s.Result)
                                    .ToList()
                                    .GroupBy(s => s.SideConnection))
            {
                var sideConn = conn.Key;
                if (sideConn.HasThroughoutLine) continue;

                var strangAnschlussResultInfo = new StrangAnschlussResultInfo(sideConn);
                List<CntPathPoint> connectionPaths = conn.SelectMany(g => g.GetAllPaths()).ToList();
                // The chain begins at the side connection's own position, added first in
                // GetStrangConnectionPath.
                strangAnschlussResultInfo.StrangPath = GetStrangConnectionPath(sideConn, connectionPaths);

                if(strangAnschlussResultInfo.HasAnyResult())
                {
                    ergebnis.Result.Add(strangAnschlussResultInfo);
                }
            }

            // Runs even when no grouped path was added, so a result may hold only extra-layer
            // paths.
            AddAdditionalLayerPaths(cntRoom, ergebnis);

            // An empty result becomes null instead of an empty object.
            if (ergebnis.Result.Count > 0) return ergebnis;
            return null;
        }

        private bool AddAdditionalLayerPaths(CntRoom cntRoom, StrangAnschlussErgebnis strangAnschlussErgebnis)
        {
            bool added = false;
            var topConnections = cntRoom.CntTopSideConnections.Where(c => c.Layer == AdditionalLayerToConnect).ToList();
            var bottomConnections = cntRoom.CntBottomSideConnections.Where(c => c.Layer == AdditionalLayerToConnect).ToList();

            foreach (var bottomConnection in bottomConnections)
            {
                if (bottomConnection.IsConnected) continue;

                foreach (var topConnection in topConnections)
                {
                    if (topConnection.IsConnected) continue;
                    // A pair matches only when the X positions differ by less than
                    // CntBase.Tolerance. IsConnected is not changed here, so one connection can
                    // pair with several others, each pair adding its own two-point path.
                    if (System.Math.Abs(bottomConnection.Position.X - topConnection.Position.X) >= CntBase.Tolerance) continue;

                    added = true;
                    var resultInfo = new StrangAnschlussResultInfo(bottomConnection);
                    resultInfo.StrangPath = new CntPathPoint(bottomConnection.Position, AdditionalLayerToConnect, null, null);
                    resultInfo.StrangPath.NextPathPoint = new CntPathPoint(topConnection.Position, AdditionalLayerToConnect, null, null);
                    strangAnschlussErgebnis.Result.Add(resultInfo);
                }
            }

            return added;
        }

        private CntPathPoint GetStrangConnectionPath(CntSideConnection cntSideConnection, List<CntPathPoint> connectionPaths)
        {
            List<CntPathPoint> allPaths = new List<CntPathPoint>();

            // Seeds the point list with the side connection itself, so the linked chain always
            // includes it.
            allPaths.Add(new CntPathPoint(cntSideConnection.Position, cntSideConnection.Layer));

            foreach (var cntPathPoint in connectionPaths)
            {
                // Center points are kept as they are; other paths contribute only their last
                // point, and paths without one are dropped.
                if (cntPathPoint.IsCenterPoint)
                {
                    allPaths.Add(cntPathPoint);
                }
                else
                {
                    var lastPathPoint = cntPathPoint.GetLastPathPoint();
                    if (lastPathPoint != null)
                    {
                        allPaths.Add(lastPathPoint);
                    }
                }
            }


            // Sorting by descending Y puts the highest point first, e.g. Y values 0, 3, 1 become
            // 3, 1, 0, before duplicates are removed.
            var orderedList =
                CntPathPoint.RemoveDuplicatePathPoints(
                    allPaths.OrderByDescending(m => m.Position.Y).ToList());

            // The first layer priority, or null if the array is empty, is passed as the start
            // layer together with the full priority list.
            return CntPathPoint.LinkPointList(orderedList,
                LayerPriorities.FirstOrDefault(), LayerPriorities);
        }
    }
}
