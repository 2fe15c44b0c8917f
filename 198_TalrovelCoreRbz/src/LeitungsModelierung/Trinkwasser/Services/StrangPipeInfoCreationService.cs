/*
 * Builds the pipe-riser records (StrangPipeInfo) for one room from its side connections on the
 * main drinking-water layers, producing at most one record per entry of that layer list. For a
 * direct ceiling supply the records pair left and right connections and prefer those nearest the
 * room top; for a shaft supply they pair top and bottom connections and prefer those nearest the
 * room's horizontal centre. Each record is then marked as connection-relevant when a room
 * component also connects on its layer. Each record is also given branch-off infos that say which
 * components it feeds in which direction, with a circulation type on shaft risers. Nothing is kept
 * between calls.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{
    /// <summary>
    /// Handles the creation of StrangPipeInfos for computing the pipework
    /// </summary>
    internal class StrangPipeInfoCreationService
    {
        /// <summary>
        /// Entry point: the supply-connection setting alone picks horizontal or vertical creation.
        /// The PWH system setting is only passed on for the shaft case, and any unlisted enum value
        /// throws.
        /// </summary>
        internal StrangPipeInfo[] CreateStrangPipeInfos(CntRoom cntRoom, Versorgungsanbindung versorgungsanbindungConfig
            , Versorgungsrichtung versorgungsrichtungConfig, PwhLeitungsSystem pwhLeitungsSystemConfig)
        {
            switch (versorgungsanbindungConfig)
            {
                case Versorgungsanbindung.DeckeDirekt:
                    return CreateHorizontalStrangPipeInfos(cntRoom, versorgungsrichtungConfig);
                case Versorgungsanbindung.Schacht:
                    return CreateVerticalStrangPipeInfos(cntRoom, versorgungsrichtungConfig, pwhLeitungsSystemConfig);
                default: throw new Exception("Unbekannte Versorgungsanbindung");
            }
        }

        /// <summary>
        /// Method creates 0-n horizontal strang pipe infos from cnt room information.
        /// Main routing is done by x-stock component connection information.
        /// </summary>
        private StrangPipeInfo[] CreateHorizontalStrangPipeInfos(CntRoom cntRoom, Versorgungsrichtung versorgungsrichtung)
        {
            // The room's top Y is the reference for ranking connections, e.g. MaxYPos 3.0 and a
            // connection at Y 2.7 give DistanceToTop 0.3.
            var topHeigth = cntRoom.RoomBoundingBox.MaxYPos;

            // Only connections on the main drinking-water layers are kept; the side letter 'l' or
            // 'r' lets the local builder tell which side the chosen connection came from.
            var leftSideConnectionInfos = cntRoom.CntLeftSideConnections.Where(lsc => CntLayers.TwMainLayers.Contains(lsc.Layer)).Select
                (
                    lsc =>
                        new { SideConenctionInfo = lsc, DistanceToTop = topHeigth - lsc.Position.Y, Direction = 'l' }
                )
                .ToArray();

            var rightSideConnectionInfos = cntRoom.CntRightSideConnections.Where(rsc => CntLayers.TwMainLayers.Contains(rsc.Layer)).Select
                (
                    rsc =>
                        new { SideConenctionInfo = rsc, DistanceToTop = topHeigth - rsc.Position.Y, Direction = 'r' }
                )
                .ToArray();

            // Ascending order puts the connection closest to the top first, so FirstOrDefault per
            // layer later selects it; OrderBy is stable, so on equal distances a left connection
            // stays ahead of a right one.
            var bothSideConnectionInfos = leftSideConnectionInfos.Concat(rightSideConnectionInfos)
                .OrderBy(bsci => bsci.DistanceToTop)
                .ToArray();

            // The local function reads the three arrays above through closure, so it can only be
            // called after they are assigned.
            var strangPipeInfos = CreateStrangPipeInfosFromConnectionIngormation(CntLayers.TwMainLayers);

            var anbindungsRelevanteLayer = BestimmeAnbindungsrelevanteLayer(cntRoom, strangPipeInfos);

            foreach (var strangPipeInfo in strangPipeInfos)
            {
                if (anbindungsRelevanteLayer.Contains(strangPipeInfo.Layer))
                {
                    strangPipeInfo.IsAnbindungsRelevant = true;
                }

                // In horizontal mode the branch-off direction depends only on the configured
                // supply direction and the layer, and every room component is handed over
                // unfiltered.
                strangPipeInfo.AusfädelungsInfos = GetHorizontalAusfädelungsInfos(strangPipeInfo.Layer, versorgungsrichtung, cntRoom.CntComponents);
            }

            return strangPipeInfos;

            // For each layer, takes the top-most connection on either side, then looks for a
            // partner on the opposite side of the same layer at nearly the same height. A left
            // connection at Y 2.70 pairs with a right one at 2.70 plus half the tolerance, but a
            // right one at 1.50 leaves RightConnection null.
            StrangPipeInfo[] CreateStrangPipeInfosFromConnectionIngormation(string[] twLayers)
            {
                List<StrangPipeInfo> result = new List<StrangPipeInfo>();

                foreach (var layer in twLayers)
                {
                    var connectionInfo = bothSideConnectionInfos.FirstOrDefault(bsci => bsci.SideConenctionInfo.Layer == layer);

                    // Layers without any side connection yield no record, so the result can be
                    // shorter than the layer list or empty.
                    if (connectionInfo == null) continue;
                    if (connectionInfo.Direction == 'l')
                    {
                        var strangPipeInfo = new StrangPipeInfo(layer) { LeftConnection = connectionInfo.SideConenctionInfo };
                        // The partner is the first right-side connection whose height is within
                        // CntBase.Tolerance of the chosen one, taken from the same
                        // layer.
                        var rightConnectionInfo = rightSideConnectionInfos.FirstOrDefault(
                            rsc => rsc.SideConenctionInfo.Layer == layer && Math.Abs(rsc.SideConenctionInfo.Position.Y - connectionInfo.SideConenctionInfo.Position.Y) < CntBase.Tolerance);

                        if (rightConnectionInfo != null)
                            strangPipeInfo.RightConnection = rightConnectionInfo.SideConenctionInfo;
                        result.Add(strangPipeInfo);
                        continue;
                    }

                    if (connectionInfo.Direction == 'r')
                    {
                        var strangPipeInfo = new StrangPipeInfo(layer) { RightConnection = connectionInfo.SideConenctionInfo };
                        // Mirror of the left case: the chosen connection is on the right, and a
                        // left connection at the same height within tolerance becomes its partner.
                        var leftConnectionInfo = leftSideConnectionInfos.FirstOrDefault(
                            lsc => lsc.SideConenctionInfo.Layer == layer && Math.Abs(lsc.SideConenctionInfo.Position.Y - connectionInfo.SideConenctionInfo.Position.Y) < CntBase.Tolerance);

                        if (leftConnectionInfo != null)
                            strangPipeInfo.LeftConnection = leftConnectionInfo.SideConenctionInfo;
                        result.Add(strangPipeInfo);
                        continue;
                    }
                }

                return result.ToArray();
            }
        }

        #region Methods used for routing information evaluation (copies of methods in CntPipeRouting)
        
        /// <summary>
        /// A layer is relevant when it has a record and some component connection accepts it. If
        /// the room holds a water heater, the warm-water and circulation layers are removed. The
        /// result is a deferred LINQ query that is re-evaluated each time it is enumerated.
        /// </summary>
        private IEnumerable<string> BestimmeAnbindungsrelevanteLayer(CntRoom cntRoom, StrangPipeInfo[] strangPipeInfos)
        {
            var relevanteLayer = strangPipeInfos.Select(h => h.Layer).Distinct().ToArray();
            var consumerConnectionLayers =
                GetConsumerConnectionLayers(cntRoom, CntLayers.TwMainLayers);
            var potentielleAnbindungsLayer =
                relevanteLayer.Intersect(consumerConnectionLayers).Distinct();

            if (cntRoom.CntComponents.Any(c => c.IstTrinkwassererwärmer))
            {
                // Example: records on DEND_TW, DEND_TWW and DEND_TWZ with consumers on all three
                // leave only DEND_TW when a water heater component is present.
                potentielleAnbindungsLayer = potentielleAnbindungsLayer.Except(new[] { "DEND_TWW", "DEND_TWZ" });
            }

            return potentielleAnbindungsLayer;
        }

        /// <summary>
        /// Method retrieves the layers from component-connections contained in CntRoom which are also contained in validLayers.
        /// Own method used because of no access to the CntRoom by property in CntBase-class.
        /// Use of CntRoom-method would also lead to problems because the in CntPipeRouting used CntRoom is altered.
        /// Necessary to find connections on bottom or top which are not relevant but allow for the creation of vertical layers named in validLayers.
        /// </summary>
        private string[] GetConsumerConnectionLayers(CntRoom cntRoom, string[] validLayers)
        {
            // Each valid layer is added at most once: the first accepting connection found ends
            // both inner loops for that layer.
            List<string> foundLayerNames = new List<string>();

            foreach (string validLayer in validLayers)
            {
                bool found = false;
                foreach (CntComponent c in cntRoom.CntComponents)
                {
                    foreach (CntComponentConnection cc in c.ComponentConnections)
                    {
                        if (cc.IsAcceptedLayer(validLayer))
                        {
                            foundLayerNames.Add(validLayer);
                            found = true;
                            break;
                        }
                    }
                    // Leaving the component loop here as well keeps later components from adding
                    // the same layer again.
                    if (found) break;
                }
            }

            // A room whose components accept warm water but not circulation still gets the
            // circulation layer, so a circulation riser is treated as relevant next to a
            // warm-water one.
            if (!foundLayerNames.Contains("DEND_TWZ")
                && foundLayerNames.Contains("DEND_TWW"))
            {
                foundLayerNames.Add("DEND_TWZ");
            }

            return foundLayerNames.ToArray();
        }
        #endregion Methods used for routing information evaluation


        /// <summary>
        /// Returns exactly one branch-off info covering all room components with no circulation
        /// type. Under thermal direction the cold-water layer DEND_TW branches left and every other
        /// layer branches right.
        /// </summary>
        private List<StockwerksAusfädelungsInfo> GetHorizontalAusfädelungsInfos(string pipeLayer, Versorgungsrichtung versorgungsrichtung, List<CntComponent> cntRoomCntComponents)
        {
            CntDirection CntDirection;
            switch (versorgungsrichtung)
            {
                case Versorgungsrichtung.Rechts:
                    CntDirection = CntDirection.Right;
                    break;
                case Versorgungsrichtung.Links:
                    CntDirection = CntDirection.Left;
                    break;
                case Versorgungsrichtung.Thermisch:
                    CntDirection = pipeLayer == "DEND_TW" ? CntDirection.Left : CntDirection.Right;
                    break;
                default:
                    // Any supply direction not handled above, including Beidseitig, stops
                    // horizontal creation with this exception.
                    throw new NotImplementedException($@"{nameof(RbzConfig)}.GetVersorgungsrichtung unbekannte Versorgungsrichtung");
            }

            return new List<StockwerksAusfädelungsInfo>()
            { new StockwerksAusfädelungsInfo(CntDirection, cntRoomCntComponents, ZirkulationsAnbindungsTyp.None) };
        }

        /// <summary>
        /// Sorts components by where their connections on this layer lie relative to the riser's X.
        /// A component with connections on both sides lands in both lists, and a connection exactly
        /// at the riser X is counted on neither side. Example: riser X 5.0 and a connection at X
        /// 3.2 put that component in the left list.
        /// </summary>
        private List<StockwerksAusfädelungsInfo> GetVerticalAusfädelungsInfos(string pipeLayer, double verticalXPosition
                                                    , Versorgungsrichtung versorgungsrichtungConfig, PwhLeitungsSystem pwhLeitungsSystemConfig, List<CntComponent> cntRoomCntComponents)
        {
            List<StockwerksAusfädelungsInfo> stockwerksAusfädelungsInfos = new List<StockwerksAusfädelungsInfo>();

            List<CntComponent> leftConnectionedCntComponents = new List<CntComponent>();
            List<CntComponent> rightConnectionedCntComponents = new List<CntComponent>();

            foreach (CntComponent cntComponent in cntRoomCntComponents)
            {
                foreach (CntComponentConnection cntComponentConnection in cntComponent.ComponentConnections)
                {
                    if (cntComponentConnection.IsAcceptedLayer(pipeLayer))
                    {
                        if (cntComponentConnection.Position.X > verticalXPosition)
                        {
                            // The Contains check stops a component with several accepted
                            // connections on the same side from being listed twice.
                            if (rightConnectionedCntComponents.Contains(cntComponent) == false)
                                rightConnectionedCntComponents.Add(cntComponent);
                            continue;
                        }

                        if (cntComponentConnection.Position.X < verticalXPosition)
                        {
                            if (leftConnectionedCntComponents.Contains(cntComponent) == false)
                                leftConnectionedCntComponents.Add(cntComponent);
                            continue;
                        }
                    }
                }
            }

            var leftCount = leftConnectionedCntComponents.Count;
            var rightCount = rightConnectionedCntComponents.Count;

            // Only non-empty sides produce an info, so the list holds zero, one or two entries.
            // Components left of the riser get an info with CntDirection.Right and a circulation
            // type computed for side Left; the right side is handled the other way round.
            if (leftCount > 0)
                stockwerksAusfädelungsInfos.Add(new StockwerksAusfädelungsInfo(CntDirection.Right, leftConnectionedCntComponents
                                                        , GetZirkulationsAnbindungsTyp(pipeLayer, leftCount, rightCount, versorgungsrichtungConfig, pwhLeitungsSystemConfig, CntDirection.Left)));

            if (rightCount > 0)
                stockwerksAusfädelungsInfos.Add(new StockwerksAusfädelungsInfo(CntDirection.Left, rightConnectionedCntComponents
                                                        , GetZirkulationsAnbindungsTyp(pipeLayer, leftCount, rightCount, versorgungsrichtungConfig, pwhLeitungsSystemConfig, CntDirection.Right)));

            return stockwerksAusfädelungsInfos;
        }

        /// <summary>
        /// The parameter named versorgungsanbindungConfig actually holds the supply direction.
        /// Example: layer DEND_TWW, circulation system on, direction Links, 2 left and 3 right
        /// components gives ZirkulationseinführungsSeite for the left side and RingSeite for the
        /// right.
        /// </summary>
        private ZirkulationsAnbindungsTyp GetZirkulationsAnbindungsTyp(string pipeLayer, int leftCount, int rightCount, Versorgungsrichtung versorgungsanbindungConfig
                            , PwhLeitungsSystem pwhLeitungsSystemConfig, CntDirection direction)
        {
            // Only the warm water and the circulation layer need to deal with circulations
            if (pipeLayer != "DEND_TWW" && pipeLayer != "DEND_TWZ") return ZirkulationsAnbindungsTyp.None;
            // Only if "Zirkulationssystem" is enabled do we need a special treatment (circulation-ring).
            if (pwhLeitungsSystemConfig != PwhLeitungsSystem.Zirkulation) return ZirkulationsAnbindungsTyp.None;
            // If we have configured double sided component supply then ZirkulationsAnbindungsTyp.ZirkulationseinführungsSeite is always correct
            if (versorgungsanbindungConfig == Versorgungsrichtung.Beidseitig) return ZirkulationsAnbindungsTyp.ZirkulationseinführungsSeite;
            // If there is only one side then ZirkulationsAnbindungsTyp.ZirkulationseinführungsSeite is always correct
            if (leftCount > 0 && rightCount == 0) return ZirkulationsAnbindungsTyp.ZirkulationseinführungsSeite;
            if (rightCount > 0 && leftCount == 0) return ZirkulationsAnbindungsTyp.ZirkulationseinführungsSeite;
            // Now versorgungsanbindungConfig is not Beidseitig and components are using both sides.
            if (direction == CntDirection.Left) return ZirkulationsAnbindungsTyp.ZirkulationseinführungsSeite;
            if (direction == CntDirection.Right) return ZirkulationsAnbindungsTyp.RingSeite;
            // Reached only when components use both sides and the direction is neither Left nor
            // Right.
            return ZirkulationsAnbindungsTyp.None;
        }

        /// <summary>
        /// Method creates 0-n vertical strang pipe infos from cnt room information.
        /// Main routing is done by y-z-stock component connection information.
        /// </summary>
        private StrangPipeInfo[] CreateVerticalStrangPipeInfos(CntRoom cntRoom, Versorgungsrichtung versorgungsrichtungConfig, PwhLeitungsSystem pwhLeitungsSystemConfig)
        {
            // Midpoint of the bounding box in X, e.g. MinXPos 2 and MaxXPos 8 give (8 - 2) / 2 + 2
            // = 5.
            var roomCenterXPosition = (cntRoom.RoomBoundingBox.MaxXPos - cntRoom.RoomBoundingBox.MinXPos) / 2 + cntRoom.RoomBoundingBox.MinXPos;

            // The absolute X distance from the centre ranks connections regardless of side; the
            // letters 't' and 'b' mark top and bottom for the builder.
            var topSideConnectionInfos = cntRoom.CntTopSideConnections.Where(lsc => CntLayers.TwMainLayers.Contains(lsc.Layer)).Select
                (
                    lsc =>
                        new { SideConenctionInfo = lsc, DistanceToCenter = Math.Abs(roomCenterXPosition - lsc.Position.X), Direction = 't' }
                )
                .ToArray();

            var bottomSideConnectionInfos = cntRoom.CntBottomSideConnections.Where(rsc => CntLayers.TwMainLayers.Contains(rsc.Layer)).Select
                (
                    rsc =>
                        new { SideConenctionInfo = rsc, DistanceToCenter = Math.Abs(roomCenterXPosition - rsc.Position.X), Direction = 'b' }
                )
                .ToArray();

            // The connection nearest the room centre comes first per layer, and on equal distances
            // a top connection stays ahead of a bottom one because OrderBy is stable.
            var bothSideConnectionInfos = topSideConnectionInfos.Concat(bottomSideConnectionInfos)
                .OrderBy(bsci => bsci.DistanceToCenter)
                .ToArray();

            var strangPipeInfos = CreateStrangPipeInfosFromConnectionIngormation(CntLayers.TwMainLayers);

            var anbindungsRelevanteLayer = BestimmeAnbindungsrelevanteLayer(cntRoom, strangPipeInfos);

            foreach (var strangPipeInfo in strangPipeInfos)
            {
                if (anbindungsRelevanteLayer.Contains(strangPipeInfo.Layer))
                {
                    strangPipeInfo.IsAnbindungsRelevant = true;
                }

                // The X returned here is the dividing line used to sort components into left and
                // right branch-offs.
                var verticalXPosition = strangPipeInfo.GetVerticalXPosition();

                strangPipeInfo.AusfädelungsInfos = GetVerticalAusfädelungsInfos(strangPipeInfo.Layer, verticalXPosition, versorgungsrichtungConfig, pwhLeitungsSystemConfig, cntRoom.CntComponents);
            }

            return strangPipeInfos;

            // Same pairing scheme as the horizontal builder, but it matches top and bottom
            // connections whose X positions agree within CntBase.Tolerance, so a riser runs
            // straight through the room.
            StrangPipeInfo[] CreateStrangPipeInfosFromConnectionIngormation(string[] twLayers)
            {
                List<StrangPipeInfo> result = new List<StrangPipeInfo>();

                foreach (var layer in twLayers)
                {
                    var connectionInfo = bothSideConnectionInfos.FirstOrDefault(bsci => bsci.SideConenctionInfo.Layer == layer);

                    if (connectionInfo == null) continue;
                    if (connectionInfo.Direction == 't')
                    {
                        var strangPipeInfo = new StrangPipeInfo(layer) { TopConnection = connectionInfo.SideConenctionInfo };
                        // The partner is the first bottom connection whose X is within
                        // CntBase.Tolerance of the chosen one, taken from the same
                        // layer.
                        var bottomConnectionInfo = bottomSideConnectionInfos.FirstOrDefault(
                            bsc => bsc.SideConenctionInfo.Layer == layer && Math.Abs(bsc.SideConenctionInfo.Position.X - connectionInfo.SideConenctionInfo.Position.X) < CntBase.Tolerance);

                        if (bottomConnectionInfo != null)
                            strangPipeInfo.BottomConnection = bottomConnectionInfo.SideConenctionInfo;
                        result.Add(strangPipeInfo);
                        continue;
                    }

                    if (connectionInfo.Direction == 'b')
                    {
                        var strangPipeInfo = new StrangPipeInfo(layer) { BottomConnection = connectionInfo.SideConenctionInfo };
                        // Mirror of the top case: a top connection on the same layer aligned in X
                        // within tolerance becomes the partner of the chosen bottom one.
                        var topConnectionInfo = topSideConnectionInfos.FirstOrDefault(
                            tsc => tsc.SideConenctionInfo.Layer == layer && Math.Abs(tsc.SideConenctionInfo.Position.X - connectionInfo.SideConenctionInfo.Position.X) < CntBase.Tolerance);

                        if (topConnectionInfo != null)
                            strangPipeInfo.TopConnection = topConnectionInfo.SideConenctionInfo;
                        result.Add(strangPipeInfo);
                        continue;
                    }
                }

                return result.ToArray();
            }
        }
    }
}
