/*
 * Connects left, center and right side connections of one layer by starting a path point at each
 * unconnected one and linking a vertical move to a configured height above bottomYposition. The
 * three side methods run the same steps and differ only in which list of side connections they
 * read. Each handled connection is flagged IsConnected, so a later call over the same list skips
 * it. Heights come per layer from configuration and are used unscaled.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Base;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies
{
    public class TwVerzugsAnschlussStrategy : VerzugsAnschlussStrategyBase
    {
        /// <summary>
        /// Only DEND_TW and DEND_TWW are keys; another layer throws KeyNotFoundException, but only
        /// once an unconnected connection on it is found, since the lookup sits inside the loop.
        /// </summary>
        private readonly Dictionary<string, double> _verzugHeightOverBottomDict;

        public TwVerzugsAnschlussStrategy(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            // Used as configured, with no division by 100, unlike the heights in
            // TwEinzelAnschlussStrategy.
            VerzugPwc = rbzConfigNew.Trinkwasser.LeitungsFührung.VerzugPwc;
            VerzugPwh = rbzConfigNew.Trinkwasser.LeitungsFührung.VerzugPwh;

            _verzugHeightOverBottomDict = new Dictionary<string, double>()
            {
                { "DEND_TW", VerzugPwc },
                { "DEND_TWW", VerzugPwh }
            };
        }

        public double VerzugPwc { get; }
        public double VerzugPwh { get; }

        public override string[] Layers => new[] { "DEND_TW", "DEND_TWW" };

        public override bool IsValidStrategy => true;

        /// <summary>
        /// Each layer lists only itself as accepted.
        /// </summary>
        protected override Dictionary<string, string[]> AcceptedLayerMatrix => new Dictionary<string, string[]>()
        {
            { "DEND_TW",  new[] { "DEND_TW" } },
            { "DEND_TWW",  new[] { "DEND_TWW" } },
        };

        public override List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition, string layer, CntRoom cntRoom)
        {
            var cntPathPoints = new List<CntPathPoint>();
            // Keeps connections not yet connected whose layer equals the requested one; ToList
            // takes a snapshot, so setting IsConnected inside the loop does not disturb the
            // enumeration.
            var unconnectedSideConnections = sideConnectionInfo.CntLeftSideConnections
                .Where(c => !c.IsConnected && c.Layer == layer).ToList();

            if (unconnectedSideConnections.Any())
            {
                foreach (var unconnectedSideConnection in unconnectedSideConnections)
                {
                    var cntPathPoint = new CntPathPoint(unconnectedSideConnection.Position, unconnectedSideConnection.Layer);
                    cntPathPoints.Add(cntPathPoint);

                    // Because of this flag, a repeated call for the same side and layer returns an
                    // empty list.
                    unconnectedSideConnection.IsConnected = true;

                    // Uses the layer parameter, which equals the connection's layer after the
                    // filter; e.g. VerzugPwc 0.5 with bottomYposition 10 on DEND_TW gives 10.5.
                    var verticalMovedTo = _verzugHeightOverBottomDict[layer] + bottomYposition;
                    cntPathPoint.LinkVerticalMovedTo(verticalMovedTo);
                }
            }

            return cntPathPoints;
        }

        public override List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition, string layer, CntRoom cntRoom)
        {
            var cntPathPoints = new List<CntPathPoint>();
            // Same steps as the left method, over the center list.
            var unconnectedSideConnections = sideConnectionInfo.CntCenterSideConnections
                .Where(c => !c.IsConnected && c.Layer == layer).ToList();

            if (unconnectedSideConnections.Any())
            {
                foreach (var unconnectedSideConnection in unconnectedSideConnections)
                {
                    var cntPathPoint = new CntPathPoint(unconnectedSideConnection.Position, unconnectedSideConnection.Layer);
                    cntPathPoints.Add(cntPathPoint);

                    unconnectedSideConnection.IsConnected = true;

                    var verticalMovedTo = _verzugHeightOverBottomDict[layer] + bottomYposition;
                    cntPathPoint.LinkVerticalMovedTo(verticalMovedTo);
                }
            }

            return cntPathPoints;
        }

        public override List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition, string layer, CntRoom cntRoom)
        {
            var cntPathPoints = new List<CntPathPoint>();
            // Same steps again, over the right list.
            var unconnectedSideConnections = sideConnectionInfo.CntRightSideConnections
                .Where(c => !c.IsConnected && c.Layer == layer).ToList();

            if (unconnectedSideConnections.Any())
            {
                foreach (var unconnectedSideConnection in unconnectedSideConnections)
                {
                    var cntPathPoint = new CntPathPoint(unconnectedSideConnection.Position, unconnectedSideConnection.Layer);
                    cntPathPoints.Add(cntPathPoint);

                    unconnectedSideConnection.IsConnected = true;

                    var verticalMovedTo = _verzugHeightOverBottomDict[layer] + bottomYposition;
                    cntPathPoint.LinkVerticalMovedTo(verticalMovedTo);
                }
            }

            return cntPathPoints;
        }
    }
}
