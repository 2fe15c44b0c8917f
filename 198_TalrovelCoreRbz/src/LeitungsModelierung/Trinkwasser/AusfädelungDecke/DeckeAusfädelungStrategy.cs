/*
 * Provides the shared base for routing drinking-water pipes at ceiling level out of a shaft and
 * into a room. CreateConnectionPaths first runs CanExectuteStrategy, which checks the room height,
 * the height of each pipe's connection and a clear zone along the supply wall. It then takes a
 * horizontal X position next to a wall and the Y height of the pipe on PipeLayer, and passes both
 * to the subclass's CreateConnectionPathsIntern. The X position comes from a WallDistances object
 * that moves forward on every call, so strategies run one after another for the same room end up
 * side by side. Warnings go into Messages, and TryGetAusfädelungsErgebnis returns null whenever
 * there are any.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    public abstract class DeckeAusfädelungsStrategy : AusfädelungsStrategy
    {
        /// <summary>
        /// Width this strategy takes up along the wall; it is added to the matching wall distance
        /// after placement, so the next strategy starts beyond it.
        /// </summary>
        public abstract double BoundingBoxWidth { get; }
        /// <summary>
        /// Offset from the current wall distance to the center X of this strategy's horizontal run.
        /// </summary>
        public abstract double CenterDistance { get; }
        protected abstract void CreateConnectionPathsIntern(CntBoundingBox cntRoomBoundingBox, StrangPipeInfo[] strangPipeInfos, double centerXPosition,
            double obereVerteilungYPosition, StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis, RbzConfig rbzConfig);
        /// <summary>
        /// Connection height above the room's bottom edge; CanExectuteStrategy adds 0.05, so every
        /// pipe connection must be at least 1.75 above MinYPos.
        /// </summary>
        protected override double AbsperrAnschlussTopYPosition => 1.70;
        public void CreateConnectionPaths(CntRoom cntRoom, StrangPipeInfo currentPipeInfo,
            StrangPipeInfo[] strangPipeInfos, string[] relevanteLayer,
            WallDistances curWallDistances, StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis, RbzConfig rbzConfig)
        {
            // A failed check creates no paths and leaves the result empty; the warning it added to
            // Messages makes TryGetAusfädelungsErgebnis return null.
            if (!CanExectuteStrategy(relevanteLayer, cntRoom, strangPipeInfos, rbzConfig))
            {
                return;
            }

            // This call moves the shared wall distances forward, so calling it twice for one
            // strategy would shift every later strategy by another BoundingBoxWidth.
            var horizontalAusfädelungenCenterPosition = GetObereVerteilungCenterXPosition(cntRoom.ProcessingBoundingBox,
                rbzConfig, curWallDistances);
            // Returns 0 when no pipe on PipeLayer reports a horizontal connection height.
            var obereVerteilungYPosition = GetObereVerteilungYPosition(strangPipeInfos, PipeLayer);
            CreateConnectionPathsIntern(cntRoom.ProcessingBoundingBox, strangPipeInfos,
                horizontalAusfädelungenCenterPosition,
                obereVerteilungYPosition, stockwerksleitungsRenderPaths, strangAusfädelungsErgebnis, rbzConfig);
        }
        protected double GetObereVerteilungYPosition(StrangPipeInfo[] twPipeInfos, string layer)
        {
            // Only the first pipe info on the layer is used; a missing pipe and a pipe without a
            // height both produce null here and therefore 0.
            var obereVerteilungericht = twPipeInfos.FirstOrDefault(t => t.Layer == layer)?.TryGetHorizontalConnectionHeight();
            if (!obereVerteilungericht.HasValue)
            {
                return 0;
            }
            return obereVerteilungericht.Value;

        }
        protected double GetObereVerteilungCenterXPosition(CntBoundingBox cntRoomBoundingBox, RbzConfig rbzConfig
            , WallDistances curWallDistances)
        {
            // Example for Links: MinXPos 0, DistanceFromLeftWall 0.3 and CenterDistance 0.2 give a
            // center of 0.5; with BoundingBoxWidth 0.4 the left distance becomes 0.7 for the next
            // strategy.
            switch (rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung)
            {
                case Versorgungsrichtung.Thermisch:
                    {
                        // In thermal supply the "DEND_TW" layer is placed from the right wall and
                        // every other layer from the left, matching GetVersorgungsrichtung.
                        if (PipeLayer == "DEND_TW")
                        {
                            var retVal = cntRoomBoundingBox.MaxXPos - curWallDistances.DistanceFromRightWall - CenterDistance;
                            curWallDistances.DistanceFromRightWall += BoundingBoxWidth;
                            return retVal;
                        }
                        else
                        {
                            var retVal = cntRoomBoundingBox.MinXPos + curWallDistances.DistanceFromLeftWall + CenterDistance;
                            curWallDistances.DistanceFromLeftWall += BoundingBoxWidth;
                            return retVal;
                        }
                    }
                case Versorgungsrichtung.Links:
                    {
                        var centerXPos = cntRoomBoundingBox.MinXPos + curWallDistances.DistanceFromLeftWall + CenterDistance;
                        curWallDistances.DistanceFromLeftWall += BoundingBoxWidth;
                        return centerXPos;
                    }
                case Versorgungsrichtung.Rechts:
                    {
                        var centerXPos = cntRoomBoundingBox.MaxXPos - curWallDistances.DistanceFromRightWall - CenterDistance;
                        curWallDistances.DistanceFromRightWall += BoundingBoxWidth;
                        return centerXPos;
                    }
                default:
                    // Any supply direction other than thermal, left or right stops processing with
                    // an exception.
                    throw new Exception("Unbekannte Schachtanbindung");
            }
        }
        protected SchachtAusfädelungsErgebnis TryGetSchachtAusfädelungsErgebnis(StrangPipeInfo[] strangPipeInfos,
            CntPathPoint endPoint, string pipeLayer, bool hasBeschriftungsSymbole)
        {
            var twPipeInfo = strangPipeInfos.FirstOrDefault(t => t.Layer == pipeLayer);
            // Without a pipe on the layer, or without an end point, no result is built.
            if (twPipeInfo == null || endPoint == null)
            {
                return null;
            }
            CntPathPoint startPoint = null;
            var result = new SchachtAusfädelungsErgebnis(twPipeInfo.Layer)
            {
                AnbindungsDirection = CntDirection.Vertical
            };
            // When both side connections exist, the run goes from the left connection through to
            // the right one, and endPoint is used only in the branch without labels.
            if (twPipeInfo.RightConnection != null && twPipeInfo.LeftConnection != null)
            {
                startPoint = new CntPathPoint(twPipeInfo.LeftConnection.Position, pipeLayer, null, null);
                if (hasBeschriftungsSymbole)
                {
                    // The label symbol sits at the midpoint between the two connections, at the
                    // left connection's Y, and reaches BeschriftungsPipeLength to the right before
                    // the run continues to the right connection.
                    var centerX = (twPipeInfo.LeftConnection.Position.X + twPipeInfo.RightConnection.Position.X) / 2;
                    var cntPosition = new Point3d(centerX, twPipeInfo.LeftConnection.Position.Y, 0);
                    var horizontalPipeXPos = twPipeInfo.LeftConnection.Position.Y;
                    var nextPipeXPosStart = cntPosition;
                    var nextPipeXPosEnd = new Point3d((centerX + BeschriftungsPipeLength), horizontalPipeXPos, 0);
                    var tsOben1 = new CntPathSymbol(cntPosition, nextPipeXPosStart, nextPipeXPosEnd, SymbolDefinition.TS_OBEN.ToString(),
                        twPipeInfo.Layer, twPipeInfo.Layer);
                    startPoint.NextPathPoint = tsOben1;
                    tsOben1.LinkHorizontalMovedTo(twPipeInfo.RightConnection.Position.X, false);
                }
                else
                {
                    // Without labels the run passes through endPoint's X on its way from the left
                    // connection to the right one.
                    startPoint
                        .LinkHorizontalMovedTo(endPoint.Position.X, false)
                        .LinkHorizontalMovedTo(twPipeInfo.RightConnection.Position.X, false);
                }
                twPipeInfo.LeftConnection.IsConnected = true;
                twPipeInfo.RightConnection.IsConnected = true;
                // Both sides are joined through, so circulation merging is skipped for this
                // result.
                result.IgnoreZirkulationsZusammenführung = true;
            }
            else if (twPipeInfo.RightConnection != null)
            {
                startPoint = new CntPathPoint(twPipeInfo.RightConnection.Position, pipeLayer, null, null);
                var lastPoint = startPoint
                    .LinkHorizontalMovedTo(
                        endPoint.Position.X, false);
                // With only one side, the supply end point is the last linked point at endPoint's
                // X.
                result.VersorgungsEndPoint = lastPoint.Position;
                twPipeInfo.RightConnection.IsConnected = true;
            }
            else if (twPipeInfo.LeftConnection != null)
            {
                startPoint = new CntPathPoint(twPipeInfo.LeftConnection.Position, pipeLayer, null, null);
                var lastPoint = startPoint
                    .LinkHorizontalMovedTo(
                        endPoint.Position.X, false);
                result.VersorgungsEndPoint = lastPoint.Position;
                twPipeInfo.LeftConnection.IsConnected = true;
            }
            // If neither side connection exists, startPoint is still null, so the result is
            // returned with a null Path.
            result.Path = startPoint;
            // Circulation strategies always skip circulation merging, whatever the connection
            // layout.
            if (IsZirkulationsStrategy)
            {
                result.IgnoreZirkulationsZusammenführung = true;
            }
            return result;
        }
        protected bool CanExectuteStrategy(IEnumerable<string> relevanteLayer, CntRoom cntRoom
            , StrangPipeInfo[] strangPipeInfos, RbzConfig rbzConfig)
        {

            // Rooms whose processing box is less than 2 high are rejected straight away with a
            // warning.
            if (cntRoom.ProcessingBoundingBox.Height < 2)
            {
                Messages.Add(new RbzMessage(DitaTextFactory.RBZ_RaumHoeheZuGering(), cntRoom.CntComponents.Select(c => c.Handle).ToArray(), MessageLevel.Warning));
                return false;
            }
            var minHeight = AbsperrAnschlussTopYPosition + 0.05;
            foreach (var strangPipeInfo in strangPipeInfos)
            {
                // TryGetHorizontalConnectionHeight is nullable, so a pipe without a height gives
                // null, the comparison is false and that pipe does not block. Example: MinYPos
                // 10.0 and a height of 11.70 give 1.70, which is below 1.75 and rejects the room.
                var obereVerteilungHeight = strangPipeInfo.TryGetHorizontalConnectionHeight() - cntRoom.ProcessingBoundingBox.MinYPos;
                if (obereVerteilungHeight < minHeight)
                {
                    Messages.Add(new RbzMessage(DitaTextFactory.RBZ_DeckenausfaedelungHoeheZuGering(), cntRoom.CntComponents.Select(c => c.Handle).ToArray(), MessageLevel.Warning));
                    return false;
                }
            }
            // Width of the zone along the supply wall that must be free of other connections on
            // the same layer.
            var sicherheitsAbstand = 0.55;
            if (rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Lorrivan &&
                rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Zirkulation)
            {
                // die rl-Leitung ist im Schacht um die 10cm vom Rohbau entfernt, daher muss der Sicherheitsabstand hier erhöht werden
                sicherheitsAbstand = 0.65;
            }
            var processingBox = cntRoom.ProcessingBoundingBox;
            foreach (var pipeLayer in relevanteLayer)
            {
                var vorsorgungsrichtung = GetVersorgungsrichtung(pipeLayer, rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung);
                double endPointX;
                double startPointX;
                // Example with MinXPos 0 and supplying from the left: the zone is 0 to 0.55; from
                // the right with MaxXPos 4, it is 3.45 to 4.
                switch (vorsorgungsrichtung)
                {
                    case CntDirection.Left:
                        endPointX = processingBox.MinXPos + sicherheitsAbstand;
                        startPointX = processingBox.MinXPos;
                        break;
                    case CntDirection.Right:
                        endPointX = cntRoom.ProcessingBoundingBox.MaxXPos;
                        startPointX = endPointX - sicherheitsAbstand;
                        break;
                    default:
                        continue;
                }
                foreach (var cntRoomCntComponent in cntRoom.CntComponents)
                {
                    foreach (var cntConnection in cntRoomCntComponent.ComponentConnections)
                    {
                        if (!cntConnection.IsAcceptedLayer(pipeLayer))
                        {
                            continue;
                        }
                        // Both bounds are exclusive: a connection exactly at a zone edge is
                        // allowed, and one at 0.3 in a 0 to 0.55 zone is rejected.
                        if (cntConnection.Position.X <= startPointX)
                        {
                            continue;
                        }
                        if (cntConnection.Position.X >= endPointX)
                        {
                            continue;
                        }
                        Messages.Add(new RbzMessage(DitaTextFactory.RBZ_AnschluesseImBereichDeckenausfaedelung(),
                            cntConnection.ParentCntComponent.Handle, MessageLevel.Warning));
                        // The first connection found inside the zone ends the check with a single
                        // warning for its component.
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Maps the configured supply direction to a side; in thermal supply, "DEND_TW" goes right
        /// and all other layers go left.
        /// </summary>
        protected CntDirection GetVersorgungsrichtung(string pipeLayer, Versorgungsrichtung versorgungsrichtung)
        {
            switch (versorgungsrichtung)
            {
                case Versorgungsrichtung.Rechts:
                    return CntDirection.Right;
                case Versorgungsrichtung.Links:
                    return CntDirection.Left;
                case Versorgungsrichtung.Thermisch:
                    if (pipeLayer == "DEND_TW")
                    {
                        return CntDirection.Right;
                    }
                    else
                    {
                        return CntDirection.Left;
                    }
                default:
                    throw new NotImplementedException(
                        "RbzConfig.GetVersorgungsrichtung unbekannte Versorgungsrichtung");
            }
        }
        /// <summary>
        /// Collects warnings from the checks and path building, copies them into globalMessages
        /// with duplicates by handle removed, and returns the result only if there were none.
        /// </summary>
        public override StrangAusfädelungsErgebnis TryGetAusfädelungsErgebnis(CntRoom cntRoom, StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths, StrangPipeInfo currentStrangPipeInfo,
            StrangPipeInfo[] twPipeInfos, RbzConfig rbzConfig, List<RbzMessage> globalMessages, WallDistances curWallDistances)
        {
            var strangAusfädelungsErgebnis = new StrangAusfädelungsErgebnis();
            // A missing render path container gives null before any check runs, so wall distances
            // stay unchanged.
            if (stockwerksleitungsRenderPaths == null)
            {
                return null;
            }
            // Only layers marked as relevant for connection are checked against the clear zone.
            var relevanteLayer = twPipeInfos.Where(p => p.IsAnbindungsRelevant)
                .Select(p => p.Layer).ToArray();
            var messages = new List<RbzMessage>();
            CreateConnectionPaths(cntRoom, currentStrangPipeInfo, twPipeInfos,
                relevanteLayer, curWallDistances,
                stockwerksleitungsRenderPaths, strangAusfädelungsErgebnis, rbzConfig);
            messages.AddRange(Messages);
            // The copy into globalMessages is deduplicated, but the null decision below is based
            // on the full list.
            globalMessages.AddRange(DistinctMessagesByHandle(messages));
            if (messages.Any())
            {
                return null;
            }
            return strangAusfädelungsErgebnis;
        }
    }
}
