/*
 * Builds the routes between a component connection and a pipe run at a given height, for the Pwc
 * and Pwh layers only. CreateStandardAnbindung and the ring variants work out the inlet and outlet
 * heights and pass them to CreateStandardAnbindungIntern, which picks the builder for the layer.
 * Each builder links the start point to an end point just beside the connection, draws an inlet
 * branch from the run to it and an outlet branch back, and checks the vertical order. On success
 * it adds three chain heads to curPathPoints and stores the inlet and outlet in componentInfo.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public class AnbindeVarianteTStückDurchgang : AnbindeVarianteTStück
    {

        #region Eigenschaften
        /// <summary>
        /// HorzOffSet sets the horizontal step of a branch, VertOffSet sets how far the end point
        /// sits off the connection height, and VertMinDistance is the spacing passed to
        /// ValidateVerticalOrder.
        /// </summary>
        protected override double HorzOffSet => 0.1;
        protected override double VertOffSet => 0.1;
        protected override double HorzZirkOffSet => 0.1;
        protected override double VertMinDistance => 0.05;
        #endregion

        #region VerbindungsMethoden
        protected override bool CreateStandardAnbindung(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double bottomPositionY, RbzConfig rbzConfig)
        {
            // Outside a ring system, a component flagged IsAnbindungsReihenFolgeFirst gets no
            // standard connection, and the caller sees false.
            if (!IsRingSystem(pipeLayer, rbzConfig))
                if (componentInfo.IsAnbindungsReihenFolgeFirst)
                    return false;

            // Inlet and outlet share one height: bottom 0.2 and PositionY 0.1 give 0.3 for both.
            var inPositionY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;
            var outPositionY = inPositionY;

            return CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, inPositionY, outPositionY);
        }

        /// <summary>
        /// Any layer other than PwcLayer and PwhLayer returns false without touching the chains or
        /// componentInfo.
        /// </summary>
        protected bool CreateStandardAnbindungIntern(List<CntPathPoint> curPathPoints, CntPathPoint startPathPoint, ComponentAnbindungsInfo componentInfo, string pipeLayer, double inPositionY, double outPositionY)
        {
            var returnValue = false;

            switch (pipeLayer)
            {
                case CntLayers.PwcLayer:
                    returnValue = CreateStandardAnbindungPwc(curPathPoints, startPathPoint, componentInfo, pipeLayer, inPositionY, outPositionY);
                    break;
                case CntLayers.PwhLayer:
                    returnValue = CreateStandardAnbindungPwh(curPathPoints, startPathPoint, componentInfo, pipeLayer, inPositionY, outPositionY);
                    break;
            }

            return returnValue;
        }
        private bool CreateStandardAnbindungPwc(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double inPositionY, double outPositionY)
        {
            // The end point sits VertOffSet from the connection, toward the inlet height. With
            // ConnectionPosY 1.0 it lies at Y 0.9 for inPositionY 0.3 and at Y 1.1 for inPositionY
            // 1.5.
            var posZeroPoint = inPositionY < componentInfo.ConnectionPosY ? -VertOffSet : VertOffSet;
            var connectionEndPoint = new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, componentInfo.ConnectionPosY + posZeroPoint, componentInfo.ConnectionPosZ);

            CntPathPoint lkTw = null;
            CntPathPoint lkTwOut = null;

            // A Direction other than Left or Right builds nothing, sets In and Out to null and
            // still returns true.
            switch (componentInfo.Direction)
            {
                case CntDirection.Left:
                {
                    // Replaces whatever sPath linked to before, and this change stays even when
                    // the validation below returns false.
                    sPath.LinkMovedTo(connectionEndPoint);

                    // Left: the inlet rises at X plus HorzOffSet and turns onto the end point, and
                    // the outlet drops straight from it. With a connection at (5, 1) and heights
                    // 0.3, the inlet runs (5.1, 0.3)→(5.1, 0.9)→(5, 0.9) and the outlet (5,
                    // 0.9)→(5, 0.3).
                    lkTw = new CntPathPoint(new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX + HorzOffSet, inPositionY, componentInfo.ConnectionPosZ), pipeLayer);
                    lkTw.LinkVerticalMovedTo(connectionEndPoint.Y).LinkMovedTo(connectionEndPoint);

                    var tfTw = new CntPathPoint(connectionEndPoint, pipeLayer);
                    lkTwOut = tfTw.LinkVerticalMovedTo(outPositionY);

                    // On failure nothing is added to curPathPoints, and componentInfo keeps its
                    // previous In and Out.
                    if (!ValidateVerticalOrder(sPath.Position, tfTw.Position, lkTw.Position, VertMinDistance))
                        return false;

                    curPathPoints.Add(sPath);
                    curPathPoints.Add(lkTw);
                    curPathPoints.Add(tfTw);
                }
                    break;
                case CntDirection.Right:
                {
                    sPath.LinkMovedTo(connectionEndPoint);

                    // Right: the inlet rises straight at the connection X, and the outlet steps
                    // HorzOffSet to the right before dropping to outPositionY.
                    lkTw = new CntPathPoint(new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, inPositionY, componentInfo.ConnectionPosZ), pipeLayer);
                    lkTw.LinkMovedTo(connectionEndPoint);

                    var tfTw = new CntPathPoint(connectionEndPoint, pipeLayer);
                    lkTwOut = tfTw.LinkHorizontalMovedTo(connectionEndPoint.X + HorzOffSet)
                       .LinkVerticalMovedTo(outPositionY);

                    if (!ValidateVerticalOrder(sPath.Position, tfTw.Position, lkTw.Position, VertMinDistance))
                        return false;

                    curPathPoints.Add(sPath);
                    curPathPoints.Add(lkTw);
                    curPathPoints.Add(tfTw);
                }
                    break;
            }

            // In is the head of the inlet chain; Out is the last outlet node, the point back at
            // outPositionY.
            componentInfo.In = lkTw;
            componentInfo.Out = lkTwOut;

            return true;
        }

        private bool CreateStandardAnbindungPwh(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double inPositionY, double outPositionY)
        {
            var posZeroPoint = inPositionY < componentInfo.ConnectionPosY ? -VertOffSet : VertOffSet;
            var connectionEnd = new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, componentInfo.ConnectionPosY + posZeroPoint, componentInfo.ConnectionPosZ);

            CntPathPoint lkTw = null;
            CntPathPoint lkTwOut = null;

            switch (componentInfo.Direction)
            {
                case CntDirection.Left:
                {
                    sPath.LinkMovedTo(connectionEnd);

                    // Left: the inlet rises straight at the connection X, and the outlet steps
                    // HorzOffSet to the left before dropping.
                    lkTw = new CntPathPoint(new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX, inPositionY, componentInfo.ConnectionPosZ), pipeLayer);
                    lkTw.LinkVerticalMovedTo(connectionEnd.Y);

                    var tfTw = new CntPathPoint(connectionEnd, pipeLayer);
                    var tfTwOut = tfTw.LinkHorizontalMovedBy(-HorzOffSet);
                    lkTwOut = tfTwOut.LinkVerticalMovedTo(outPositionY);

                    // Validation uses the outlet's offset node rather than the end point itself.
                    if (!ValidateVerticalOrder(sPath.Position, tfTwOut.Position, lkTw.Position, VertMinDistance))
                        return false;

                    curPathPoints.Add(sPath);
                    curPathPoints.Add(lkTw);
                    curPathPoints.Add(tfTw);
                }
                    break;
                case CntDirection.Right:
                {
                    sPath.LinkMovedTo(connectionEnd);

                    // Right: the inlet rises at X minus HorzOffSet and turns onto the end point,
                    // and the outlet drops straight from it.
                    lkTw = new CntPathPoint(new Teigha.Geometry.Point3d(componentInfo.ConnectionPosX - HorzOffSet, inPositionY, componentInfo.ConnectionPosZ),
                        pipeLayer);
                    var lkTwLinkAOut = lkTw.LinkVerticalMovedTo(connectionEnd.Y);
                    lkTwLinkAOut.LinkMovedTo(connectionEnd);

                    var tfTw = new CntPathPoint(connectionEnd, pipeLayer);
                    lkTwOut = tfTw.LinkVerticalMovedTo(outPositionY);

                    // Validation uses the inlet's corner at the end height rather than the end
                    // point.
                    if (!ValidateVerticalOrder(sPath.Position, lkTwLinkAOut.Position, lkTw.Position, VertMinDistance))
                        return false;

                    curPathPoints.Add(sPath);
                    curPathPoints.Add(lkTw);
                    curPathPoints.Add(tfTw);
                }
                    break;
            }

            componentInfo.In = lkTw;
            componentInfo.Out = lkTwOut;

            return true;
        }

        /// <summary>
        /// The first ring connection is never built here, so the caller always gets false.
        /// </summary>
        protected override bool CreateRingVerbindung1(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double bottomPositionY, double inPositionY, double outPositionY)
            => false;
        /// <summary>
        /// The second and third ring connections reuse the standard routing with the given heights,
        /// and bottomPositionY is not used.
        /// </summary>
        protected override bool CreateRingVerbindung2(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double bottomPositionY, double inPositionY, double outPositionY)
            => this.CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, inPositionY, outPositionY);
        protected override bool CreateRingVerbindung3(List<CntPathPoint> curPathPoints, CntPathPoint sPath, ComponentAnbindungsInfo componentInfo, string pipeLayer, double bottomPositionY, double inPositionY, double outPositionY)
            => this.CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, inPositionY, outPositionY);
        #endregion

    }
}
