/*
 * Builds the individual sewage connection paths from the component connections on the left, right
 * and centre of one side connection, for a strategy whose derived types supply the remaining
 * members. Offset and chamfer length come from the sewage configuration. Left and right paths are
 * dropped down to a common height above the side connection. Each then ends in a 45° chamfer
 * toward the side connection. A connection whose path cannot be built adds a warning to the shared
 * message list, and its path is removed from the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.Services.Configuration;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Left and right paths end in a chamfer. Centre connections are passed through as single
    /// points.
    /// </summary>
    public abstract class AbwasserVerzugsAnschlussStrategy : VerzugsAnschlussStrategyBase
    {
        protected AbwasserVerzugsAnschlussStrategy(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            // The configured values are divided by 100, so a configured 5 becomes 0.05. The
            // warnings multiply by 100 and round to show them again, so 0.05 is shown as "5".
            FaseLength = rbzConfigNew.Abwasser.Allgemein.FaseLength / 100d;
            Verzug = rbzConfigNew.Abwasser.Allgemein.Verzug / 100d;
        }

        public double FaseLength { get; set; }

        public double Verzug { get; }

        public override List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom)
        {
            // Only unconnected connections are taken. Each one is flagged as connected before the
            // checks below run, so a later call skips it even if its path is dropped here.
            var cntLeftSideConnections = sideConnectionInfo.CntLeftSideConnections.Where(c => !c.IsConnected).ToList();
            var position = sideConnectionInfo.CntSideConnection.Position;
            var cntPathPoints = new List<CntPathPoint>();
            if (cntLeftSideConnections.Any())
            {
                foreach (var cntSideConnection in cntLeftSideConnections)
                {
                    var cntPathPointSideConnection = new CntPathPoint(cntSideConnection.Position, cntSideConnection.Layer);
                    cntPathPoints.Add(cntPathPointSideConnection);
                    cntSideConnection.IsConnected = true;

                    // This is the height of the horizontal run. For example, Verzug 0.02,
                    // bottomYposition 1.0 and FaseLength 0.05 give 1.07, leaving room for the
                    // chamfer's vertical drop.
                    var yEinzelanschlussleitung = Verzug + bottomYposition + FaseLength;
                    CntPathPoint pointBeforeDirectionChange;
                    // A connection already at the target height, within tolerance, needs no
                    // vertical segment.
                    if (Math.Abs(yEinzelanschlussleitung - cntPathPointSideConnection.Position.Y) < CntBase.Tolerance)
                    {
                        pointBeforeDirectionChange = cntPathPointSideConnection;
                    }
                    else
                    {
                        // A connection at or below the target height cannot be routed down to it.
                        // It gets a warning quoting Verzug in hundredths, its point is removed,
                        // and the loop moves on.
                        if (yEinzelanschlussleitung >= cntPathPointSideConnection.Position.Y)
                        {
                            var verzugCent = Math.Round(Verzug * 100, 0).ToString(CultureInfo.InvariantCulture);
                            Messages.Add(new RbzMessage(DitaText.RBZ_BauteilVerteillleitung(verzugCent), cntSideConnection.LineHandle, MessageLevel.Warning));
                            cntPathPoints.Remove(cntPathPointSideConnection);
                            continue;
                        }

                        // For a connection above the target height, the path continues from the
                        // point that LinkVerticalMovedTo returns for that height.
                        pointBeforeDirectionChange = cntPathPointSideConnection.LinkVerticalMovedTo(yEinzelanschlussleitung);
                    }

                    // The chamfer runs FaseLength to the right, so it must end strictly left of
                    // the side connection's X. With position.X 2.0 and FaseLength 0.05, a point at
                    // 1.96 (reaching 2.01) is rejected, while a point at 1.9 (reaching 1.95) is
                    // chamfered.
                    if (pointBeforeDirectionChange.Position.X + FaseLength > position.X ||
                        Math.Abs(pointBeforeDirectionChange.Position.X + FaseLength - position.X) < CntBase.Tolerance)
                    {
                        var faseLengthCent = Math.Round(FaseLength * 100, 0).ToString(CultureInfo.InvariantCulture);
                        Messages.Add(new RbzMessage(DitaText.RBZ_BauteilFase(faseLengthCent), cntSideConnection.LineHandle, MessageLevel.Warning));
                        cntPathPoints.Remove(cntPathPointSideConnection);
                    }
                    else
                    {
                        // GenerateChamferToSideConnection
                        pointBeforeDirectionChange.LinkMovedBy(FaseLength, -FaseLength);
                    }
                }
            }

            return cntPathPoints;
        }

        /// <summary>
        /// Each unconnected centre connection becomes a single point on its own layer. There is no
        /// height or chamfer handling, and the connections are not flagged as connected.
        /// </summary>
        public override List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom)
        {
            var cntPathPoints = new List<CntPathPoint>();
            var cntCenterSideConnections = sideConnectionInfo.CntCenterSideConnections.Where(c => !c.IsConnected).ToList();
            if (cntCenterSideConnections.Any())
            {
                foreach (var cntSideConnection in cntCenterSideConnections)
                {
                    var cntPathPointCenterConnection = new CntPathPoint(cntSideConnection.Position, cntSideConnection.Layer);
                    cntPathPoints.Add(cntPathPointCenterConnection);
                }
            }

            return cntPathPoints;
        }

        /// <summary>
        /// This mirrors the left side: the chamfer runs toward smaller X.
        /// </summary>
        public override List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom)
        {
            var cntRightSideConnections =
                sideConnectionInfo.CntRightSideConnections.Where(c => !c.IsConnected).ToList();
            var position = sideConnectionInfo.CntSideConnection.Position;
            var cntPathPoints = new List<CntPathPoint>();
            if (cntRightSideConnections.Any())
            {
                foreach (var cntSideConnection in cntRightSideConnections)
                {
                    var cntPathPointSideConnection = new CntPathPoint(cntSideConnection.Position, cntSideConnection.Layer);
                    cntPathPoints.Add(cntPathPointSideConnection);
                    cntSideConnection.IsConnected = true;

                    var yEinzelanschlussleitung = Verzug + bottomYposition + FaseLength;
                    CntPathPoint pointBeforeDirectionChange;
                    if (Math.Abs(yEinzelanschlussleitung - cntPathPointSideConnection.Position.Y) < CntBase.Tolerance)
                    {
                        pointBeforeDirectionChange = cntPathPointSideConnection;
                    }
                    else
                    {
                        if (yEinzelanschlussleitung >= cntPathPointSideConnection.Position.Y)
                        {
                            var verzugCent = Math.Round(Verzug * 100, 0).ToString(CultureInfo.InvariantCulture);
                            Messages.Add(new RbzMessage(DitaText.RBZ_BauteilVerteillleitung(verzugCent), cntSideConnection.LineHandle, MessageLevel.Warning));
                            cntPathPoints.Remove(cntPathPointSideConnection);
                            continue;
                        }

                        pointBeforeDirectionChange = cntPathPointSideConnection.LinkVerticalMovedTo(yEinzelanschlussleitung);
                    }

                    // The chamfer must end strictly right of the side connection's X. With
                    // position.X 2.0 and FaseLength 0.05, a point at 2.04 (reaching 1.99) is
                    // rejected.
                    if (pointBeforeDirectionChange.Position.X - FaseLength < position.X ||
                        Math.Abs(pointBeforeDirectionChange.Position.X - FaseLength - position.X) < CntBase.Tolerance)
                    {
                        var faseLengthCent = Math.Round(FaseLength * 100, 0).ToString(CultureInfo.InvariantCulture);
                        Messages.Add(new RbzMessage(DitaText.RBZ_BauteilFase(faseLengthCent), cntSideConnection.LineHandle, MessageLevel.Warning));
                        cntPathPoints.Remove(cntPathPointSideConnection);
                    }
                    else
                    {
                        // GenerateChamferToSideConnection
                        pointBeforeDirectionChange.LinkMovedBy(-FaseLength, -FaseLength);
                    }
                }
            }

            return cntPathPoints;
        }
    }
}
