/*
 * Template for building individual connection results for a room. TryGetEinzelAnschlussErgebnis
 * walks every entry of Layers. For each layer it has the assignment service group the room's
 * component connections under the room's bottom side connections. For each group it asks the
 * subclass for left and right paths and uses the virtual center method. The left call reports
 * through an out flag whether it produced an Umlüftung path, and that flag is handed to the right
 * call, so left must run first. Only side connections with some path are kept, and null stands for
 * no result at all.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public abstract class EinzelAnschlussStrategyBase : CntStrategy
    {
        protected EinzelAnschlussStrategyBase(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            CntConnectionAssignmentService = new CntConnectionAssignmentService();

            // Setting the getter-only property here writes its backing field; an override of
            // IsDisabled can still return something else.
            IsDisabled = false;
        }

        public CntConnectionAssignmentService CntConnectionAssignmentService { get; }

        public virtual bool IsDisabled { get; }

        public virtual EinzelAnschlussRenderPaths TryGetEinzelAnschlussErgebnis(CntRoom cntRoom)
        {
            // A disabled strategy returns null before reading the room.
            if (IsDisabled)
            {
                return null;
            }

            // Without bottom side connections there is nothing to attach to, so null is returned.
            var cntComponentConnections = cntRoom.CntBottomSideConnections;

            if (!cntComponentConnections.Any())
            {
                return null;
            }

            var einzelAnschlussRenderPaths = new EinzelAnschlussRenderPaths();
            var expectedPathIsResult = false;

            // Connections flagged IsConnected under an earlier layer are filtered out later, so
            // the order of Layers can act as a priority.
            foreach (var layer in Layers)
            {

                var sideConnectionInfos = CntConnectionAssignmentService.FindComponentConnectionsForSideConnections(
                    cntRoom.CntComponents,
                    cntComponentConnections,
                    layer);

                foreach (var sideConnectionInfo in sideConnectionInfos)
                {
                    var einzelAnschlussErgebnis = new EinzelAnschlussErgebnis(sideConnectionInfo.CntSideConnection);
                    // The bottom height used by all path builders is the Y of the side connection
                    // itself.
                    var bottomYposition = sideConnectionInfo.CntSideConnection.Position.Y;

                    einzelAnschlussErgebnis.LeftConnectionPaths = GetLeftEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer, cntRoom, out var hasUmlüftungsConnectionPath);
                    einzelAnschlussErgebnis.RightConnectionPaths = GetRightEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer, cntRoom, hasUmlüftungsConnectionPath);
                    einzelAnschlussErgebnis.CenterConnectionPaths = GetCenterEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer);

                    if (!einzelAnschlussErgebnis.HasAnyResult())
                    {
                        continue;
                    }

                    einzelAnschlussRenderPaths.Ergebnisse.Add(einzelAnschlussErgebnis);
                    expectedPathIsResult = true;
                }
            }

            // Null rather than an empty result when no side connection produced any path.
            return expectedPathIsResult ? einzelAnschlussRenderPaths : null;
        }

        public virtual List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer)
        {
            var einzelAnschluss = new List<CntPathPoint>();
            // Filters the side connection's center component connections by connected flag, layer
            // and the subclass's matching rule.
            var cntComponentConnections = GetUnconnectedComponentConnections(sideConnectionInfo.CntCenterComponentConnection, bottomYposition, layer);

            if (cntComponentConnections.Any())
            {
                foreach (var componentConnection in cntComponentConnections)
                {
                    // The point takes the loop's layer rather than the connection's own layer and
                    // is marked as a center point.
                    var path = new CntPathPoint(componentConnection.Position, layer){IsCenterPoint = true};
                    einzelAnschluss.Add(path);
                }
            }

            return einzelAnschluss;
        }

        public virtual List<CntComponentConnection> GetUnconnectedComponentConnections(List<CntComponentConnection> cntComponentConnections, double bottomYposition, string layer)
        {
            // A connection passes only if it is still unconnected, accepts the layer and satisfies
            // the subclass rule for this bottom height.
            return cntComponentConnections.Where(c => !c.IsConnected && c.IsAcceptedLayer(layer) && IsMatchingComponentConnection(c, bottomYposition)).ToList();
        }

        public abstract string[] Layers { get; }

        public abstract string StrategyLayer { get; }

        /// <summary>
        /// Subclass rule deciding whether a component connection belongs to this strategy at the
        /// given bottom height.
        /// </summary>
        public abstract bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition);

        /// <summary>
        /// Must set hasUmlüftungsConnectionPath, which TryGetEinzelAnschlussErgebnis then hands to
        /// GetRightEinzelAnschlussPaths.
        /// </summary>
        public abstract List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, out bool hasUmlüftungsConnectionPath);

        public abstract List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, bool hasLeftUmlüftungsConnectionPath);

    }
}
