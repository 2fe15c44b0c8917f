/*
 * Collects individual connection paths for a room's bottom side connections, layer by layer. For
 * each layer, an assignment service pairs side connections with component connections. Derived
 * types then build the left and right paths, and the centre paths come from connections that pass
 * the layer and matching filters. A side connection is kept only if it yields some path. The whole
 * result is null when none does.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;
using Talrovel.Core.Rbz.Services;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    public abstract class EinzelAnschlussStrategyBase : CntStrategy
    {
        public CntConnectionAssignmentService CntConnectionAssignmentService { get; }

        public abstract string[] Layers { get; }

        public abstract string StrategyLayer { get; }
        public virtual bool IsDisabled => false;

        protected EinzelAnschlussStrategyBase(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            CntConnectionAssignmentService = new CntConnectionAssignmentService();
        }

        /// <summary>
        /// Returns null when the strategy is disabled, the room has no bottom side connections, or
        /// no side connection yields any path.
        /// </summary>
        public virtual EinzelAnschlussErgebnis TryGetEinzelAnschlussErgebnis(CntRoom cntRoom)
        {
            if (IsDisabled)
            {
                return null;
            }

            var cntBottomSideConnections = cntRoom.CntBottomSideConnections;
            if (!cntBottomSideConnections.Any()) return null;
            var result = new EinzelAnschlussErgebnis();
            var anyResult = false;

            // Layers are handled in the order the derived type lists them, so connections claimed
            // under an earlier layer can be unavailable to later ones.
            foreach (var layer in Layers)
            {
                var sideConnectionInfos =
                    CntConnectionAssignmentService.FindComponentConnectionsForSideConnections(cntRoom.CntComponents, cntBottomSideConnections, layer);

                foreach (var sideConnectionInfo in sideConnectionInfos)
                {
                    var cntSideConnection = sideConnectionInfo.CntSideConnection;

                    // The side connection's own Y is what the path builders receive as
                    // bottomYposition.
                    var yPosition = cntSideConnection.Position.Y;
                    // Object initializer assignments run in the order written, so the left paths
                    // are built first and their out flag is ready for the right-side call.
                    var infoset = new EinzelAnschlussResultInfo(cntSideConnection)
                    {
                        LeftConnectionPaths = GetLeftEinzelAnschlussPaths(sideConnectionInfo, yPosition, layer, cntRoom, out var hasLeftUmlüftungsConnectionPath),
                        RightConnectionPaths = GetRightEinzelAnschlussPaths(sideConnectionInfo, yPosition, layer, cntRoom, hasLeftUmlüftungsConnectionPath),
                        CenterConnectionPaths = GetCenterEinzelAnschlussPaths(sideConnectionInfo, yPosition, layer)
                    };

                    if (!infoset.HasAnyResult()) continue;
                    result.Result.Add(infoset);
                    anyResult = true;
                }
            }

            return anyResult ? result : null;
        }

        public abstract bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition);

        public abstract List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, out bool hasUmlüftungsConnectionPath);

        public abstract List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, bool hasLeftUmlüftungsConnectionPath);

        public virtual List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer)
        {
            // Centre candidates must be unconnected, accept the layer and pass the derived type's
            // matching test.
            var cntCenterComponentConnections = GetUnconnectedComponentConnections(sideConnectionInfo.CntCenterComponentConnection, bottomYposition, layer);
            var cntPathPoints = new List<CntPathPoint>();
            if (!cntCenterComponentConnections.Any()) return cntPathPoints;
            foreach (var cntComponentConnection in cntCenterComponentConnections)
            {
                // Centre points use the strategy's layer rather than the connection's layer, and
                // they are marked as centre points.
                var cntPathPointComponentConnection = new CntPathPoint(cntComponentConnection.Position, layer) { IsCenterPoint = true };
                cntPathPoints.Add(cntPathPointComponentConnection);
            }

            return cntPathPoints;
        }

        /// <summary>
        /// A connection must pass all three tests in the filter to be returned.
        /// </summary>
        public virtual List<CntComponentConnection> GetUnconnectedComponentConnections(List<CntComponentConnection> cntComponentConnections, double bottomYposition, string layer)
        {
            return cntComponentConnections
                .Where(c => !c.IsConnected && c.IsAcceptedLayer(layer) && IsMatchingComponentConnection(c, bottomYposition)).ToList();
        }
    }
}
