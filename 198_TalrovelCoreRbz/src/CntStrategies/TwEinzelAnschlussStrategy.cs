/*
 * Connects unconnected component connections on the left and right of a side connection for the
 * DEND_TW and DEND_TWW layers. For each one it starts a path point at the component position,
 * flags the component connection as connected, and links a vertical move to a configured per-layer
 * height above bottomYposition. The heights are read once in the constructor and looked up by
 * layer name.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Base;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies
{
    public class TwEinzelAnschlussStrategy : EinzelAnschlussStrategyBase
    {
        /// <summary>
        /// Only the two supported layers are keys, so any other layer name makes the lookup in the
        /// path methods throw KeyNotFoundException once a connection is found.
        /// </summary>
        private readonly Dictionary<string, double> _sammelAnschlussHeightDict; // <layer, height>

        public TwEinzelAnschlussStrategy(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            // The configured values are divided by 100 before use as offsets, e.g. 120 becomes
            // 1.2.
            SammelAnschlussHeightPwc = rbzConfigNew.Trinkwasser.LeitungsFührung.SammelAnschlussHeightPwc / 100d;
            SammelAnschlussHeightPwh = rbzConfigNew.Trinkwasser.LeitungsFührung.SammelAnschlussHeightPwh / 100d;

            _sammelAnschlussHeightDict = new Dictionary<string, double>()
            {
                { "DEND_TW", SammelAnschlussHeightPwc },
                { "DEND_TWW", SammelAnschlussHeightPwh },
            };
        }

        public override string StrategyLayer => string.Empty;
        public double SammelAnschlussHeightPwc { get; }
        public double SammelAnschlussHeightPwh { get; }

        public override string[] Layers => new[] { "DEND_TW", "DEND_TWW" };

        /// <summary>
        /// Accepts every component connection, so the check in the left method lets all of them
        /// through.
        /// </summary>
        public override bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition) => true;

        public override List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, out bool hasExtraPath)
        {
            // This strategy never reports an extra path.
            hasExtraPath = false;
            var cntPathPoints = new List<CntPathPoint>();
            var unconnectedComponentConnections = GetUnconnectedComponentConnections(
                sideConnectionInfo.CntLeftComponentConnections, bottomYposition, layer);

            if (unconnectedComponentConnections.Any())
            {
                foreach (var compConn in unconnectedComponentConnections)
                {
                    if (IsMatchingComponentConnection(compConn, bottomYposition))
                    {
                        var cntPathPoint = new CntPathPoint(compConn.Position, layer);
                        cntPathPoints.Add(cntPathPoint);
                        // Flags the shared component connection object, a change the caller sees
                        // after this method returns.
                        compConn.IsConnected = true;

                        // E.g. bottomYposition 3.0 on DEND_TWW with a scaled height of 1.2 gives a
                        // target of 4.2.
                        var verticalMovedTo = _sammelAnschlussHeightDict[layer] + bottomYposition;
                        cntPathPoint.LinkVerticalMovedTo(verticalMovedTo);
                    }
                }
            }

            return cntPathPoints;
        }

        public override List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition, string layer, CntRoom cntRoom, bool hasExtraPath)
        {
            var cntPathPoints = new List<CntPathPoint>();
            var unconnectedComponentConnections = GetUnconnectedComponentConnections(
                sideConnectionInfo.CntRightComponentConnections, bottomYposition, layer);

            if (unconnectedComponentConnections.Any())
            {
                foreach (var compConn in unconnectedComponentConnections)
                {
                    // No matching check here, unlike the left side; with
                    // IsMatchingComponentConnection always true the outcome is the same.
                    var cntPathPoint = new CntPathPoint(compConn.Position, layer);
                    cntPathPoints.Add(cntPathPoint);
                    compConn.IsConnected = true;

                    var verticalMovedTo = _sammelAnschlussHeightDict[layer] + bottomYposition;
                    cntPathPoint.LinkVerticalMovedTo(verticalMovedTo);
                }
            }

            return cntPathPoints;
        }
    }
}
