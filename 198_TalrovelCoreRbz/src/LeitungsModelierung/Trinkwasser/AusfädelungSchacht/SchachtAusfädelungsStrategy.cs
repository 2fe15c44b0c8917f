/*
 * Works out how drinking-water riser pipes in a shaft branch out sideways into a room, then links
 * the resulting connection points back to the riser's bottom or top connection.
 * TryGetAusfädelungsErgebnis drives the whole flow. It resolves the supply direction from the
 * config and the component positions, and builds one or two side parameter sets from the shaft
 * bounding box and the floor pipe results. It stops if consumer connections lie in the branch-out
 * zone, asks the derived class for the connection paths, checks that these stay inside the room,
 * and chains them per layer into shaft results. Failures add an error message to the shared
 * globalMessages list and return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Services;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    /// <summary>
    /// Base for shaft branch-out strategies: derived classes supply the distances from the shaft,
    /// the Y offsets and the actual path geometry, while this class does direction resolution,
    /// collision checks and path chaining.
    /// </summary>
    public abstract class SchachtAusfädelungsStrategy : AusfädelungsStrategy
    {
        /// <summary>
        /// Horizontal tolerance for collision checks: a component connection whose X lies closer
        /// than this to a branch-out X or to the riser X counts as colliding (strict less-than, so
        /// a distance of exactly 0.215 does not collide).
        /// </summary>
        private readonly double CollisionRadius = 0.215;
        #region Abstract Properties and Methods

        /// <summary>
        /// Added to the shaft bounding box MaxXPos to get the X of the first branch-out to the
        /// right, e.g. MaxXPos 5.0 and distance 0.2 give 5.2.
        /// </summary>
        protected abstract double ShaftDistanceRight { get; }
        /// <summary>
        /// Subtracted from the shaft bounding box MinXPos to get the X of the first branch-out to
        /// the left.
        /// </summary>
        protected abstract double ShaftDistanceLeft { get; }
        protected abstract Absperrung GetAbsperrung(RbzConfig rbzConfig);
        protected abstract bool HasZähler(RbzConfig rbzConfig);
        /// <summary>
        /// Called once per side parameter set; every returned path is collected into the result and
        /// must lie inside or on the room's bounding box, or the whole branch-out is rejected.
        /// </summary>
        protected abstract List<CntPathPoint> CreateAusfädelungsConnectionPaths(SideParameter sideParameter,
            CntBoundingBox roomBoundingBox, RbzConfig rbzConfig);


        #endregion

        #region Virtual  Properties and Abstract



        /// <summary>
        /// Offset above the room's bottom Y for the standard branch-out height; the absolute Y is
        /// this plus ProcessingBoundingBox.MinYPos of the room.
        /// </summary>
        protected virtual double StandardAusfädelungsYPosition => 0;
        /// <summary>
        /// Offset above the room bottom used for the left side when the direction is Beidseitig, so
        /// the two sides get different heights.
        /// </summary>
        protected virtual double AlternativAusfädelungsYPosition => 0;

        /// <summary>
        /// Read with .Value whenever the strand has a circulation connection, so a derived class
        /// that allows such connections must return a value here, or InvalidOperationException is
        /// thrown.
        /// </summary>
        protected virtual double? StandardAusfädelungsYPositionPwhc => null;
        /// <summary>
        /// Used instead of StandardAusfädelungsYPositionPwhc for the left side in the Beidseitig
        /// case with a circulation connection; the same non-null requirement holds.
        /// </summary>
        protected virtual double? AlternativAusfädelungsYPositionPwhc => null;


        /// <summary>
        /// Vertical gap between the riser's bottom connection and the start of the label symbol
        /// inserted into the path.
        /// </summary>
        protected double BeschriftungsDistance => 0.4;
        /// <summary>
        /// When null and there is no circulation connection, no second branch-out position is set
        /// for right-side parameters; with a circulation connection it is read with .Value and must
        /// be set.
        /// </summary>
        protected virtual double? AlternativShaftDistanceRight => null;
        /// <summary>
        /// Same rule as AlternativShaftDistanceRight, applied to left-side parameters including the
        /// left side of Beidseitig.
        /// </summary>
        protected virtual double? AlternativShaftDistanceLeft => null;

        #endregion


        /// <summary>
        /// Turns the resolved supply direction into one side parameter set for Rechts or Links, and
        /// one or two for Beidseitig; all X positions come from the shaft bounding box and all Y
        /// positions are relative to the room bottom.
        /// </summary>
        private List<SideParameter> CreateSideParams(StrangPipeInfo currentPipeInfo, StrangPipeInfo[] twPipeInfos, StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,

            Versorgungsrichtung distinctVersorgungsRichtung, CntBoundingBox shaftBoundingBox,
            double roomBottomYPosition)
        {
            List<SideParameter> resultSideParams = new List<SideParameter>();
            // Only floor pipe results on this strategy's layer are considered; their count decides
            // between one and two sides.
            StockwerksleitungsErgebnis[] stockwerksleitungsErgebnisse =
                stockwerksleitungsRenderPaths.Ergebnisse.Where(s => s.Layer == PipeLayer).ToArray();

            // No floor pipe on this layer gives an empty list, which makes the caller return null
            // without any message.
            if (!stockwerksleitungsErgebnisse.Any())
            {
                return resultSideParams;
            }

            if (shaftBoundingBox == null)
            {
                throw new Exception("SchachtAusfädelungsStrategy.GetAusfädelungsXPosition: Invalid Shaft ProcessingBoundingBox");
            }
            
            // Exactly two results mean a pipe runs to both sides; with Rechts and Links they are
            // packed into one parameter set, with Beidseitig split into two.
            bool hasTwoSides = stockwerksleitungsErgebnisse.Length == 2;
            double centerXPosition = currentPipeInfo.GetVerticalXPosition();

            SideParameter sideParameters = new SideParameter { StrangXPosition = centerXPosition };

            // Base Y for the standard branch-out, e.g. offset 0.3 over a room bottom of 10.0 gives
            // 10.3; second positions without circulation sit 0.1 higher, here 10.4.
            double standardYPortion = StandardAusfädelungsYPosition + roomBottomYPosition;

            // A single branch-out info with any circulation connection type switches every side to
            // the circulation variant of the second position.
            bool hasZirkulationsAnbindung = currentPipeInfo.AusfädelungsInfos.Any(a => a.ZirkulationsAnbindungsTyp != ZirkulationsAnbindungsTyp.None);

            double? pwhStrangXPosition = null;
            if (hasZirkulationsAnbindung)
            {
                // SingleOrDefault throws if more than one pipe info carries this layer; if none
                // does, StrangXPositionPwhc stays null.
                StrangPipeInfo pipeInfoPwh =
                    twPipeInfos.SingleOrDefault(p => p.Layer == "DEND_TWZ");
                if (pipeInfoPwh != null)
                {
                    pwhStrangXPosition = pipeInfoPwh.GetVerticalXPosition();
                }
            }

            switch (distinctVersorgungsRichtung)
            {
                case Versorgungsrichtung.Rechts:
                    // First branch-out sits right of the shaft at MaxXPos plus the right distance.
                    sideParameters.AusfädelungsXPosition1 = shaftBoundingBox.MaxXPos + ShaftDistanceRight;

                    if (hasZirkulationsAnbindung)
                    {
                        // With circulation, the second position uses the circulation Y and the
                        // alternative right distance, and records the circulation riser X.
                        double pwhYPosition = StandardAusfädelungsYPositionPwhc.Value + roomBottomYPosition;
                        sideParameters.AusfädelungsYPosition2 = pwhYPosition;
                        sideParameters.AusfädelungsXPosition2 = shaftBoundingBox.MaxXPos + AlternativShaftDistanceRight.Value;
                        sideParameters.StrangXPositionPwhc = pwhStrangXPosition;
                    }
                    else if (AlternativShaftDistanceRight.HasValue)
                    {
                        sideParameters.AusfädelungsXPosition2 = shaftBoundingBox.MaxXPos + AlternativShaftDistanceRight.Value;
                        // Without circulation the second position is only set if the derived class
                        // defines an alternative right distance, and it sits 0.1 above the
                        // standard height.
                        sideParameters.AusfädelungsYPosition2 = standardYPortion + 0.1;
                    }

                    sideParameters.AusfädelungsDirection = CntDirection.Right;
                    sideParameters.AusfädelungsYPosition1 = standardYPortion;

                    sideParameters.EndPointSide1 = stockwerksleitungsErgebnisse[0].EndPathPoint.Position;
                    sideParameters.StartPointSide1 = stockwerksleitungsErgebnisse[0].StartPathPoint.Position;

                    // With two floor pipes the upper pipe direction points left, back across the
                    // shaft; with one it follows the branch-out to the right.
                    if (hasTwoSides)
                    {
                        sideParameters.EndPointSide2 = stockwerksleitungsErgebnisse[1].EndPathPoint.Position;
                        sideParameters.StartPointSide2 = stockwerksleitungsErgebnisse[1].StartPathPoint.Position;
                        sideParameters.UpperPipeDirection = CntDirection.Left;
                    }
                    else
                    {
                        sideParameters.UpperPipeDirection = CntDirection.Right;
                    }

                    resultSideParams.Add(sideParameters);

                    break;
                case Versorgungsrichtung.Links:
                    // Mirror of the Rechts case: the first branch-out sits left of the shaft at
                    // MinXPos minus the left distance, and the upper pipe direction is always
                    // Left.
                    sideParameters.AusfädelungsXPosition1 = shaftBoundingBox.MinXPos - ShaftDistanceLeft;

                    if (hasZirkulationsAnbindung)
                    {
                        double pwhYPosition = StandardAusfädelungsYPositionPwhc.Value + roomBottomYPosition;
                        sideParameters.AusfädelungsYPosition2 = pwhYPosition;
                        sideParameters.AusfädelungsXPosition2 = shaftBoundingBox.MinXPos - AlternativShaftDistanceLeft.Value;
                        sideParameters.StrangXPositionPwhc = pwhStrangXPosition;
                    }
                    else if (AlternativShaftDistanceLeft.HasValue)
                    {
                        sideParameters.AusfädelungsXPosition2 = shaftBoundingBox.MinXPos - AlternativShaftDistanceLeft.Value;
                        sideParameters.AusfädelungsYPosition2 = standardYPortion + 0.1;
                    }

                    sideParameters.AusfädelungsDirection = CntDirection.Left;
                    sideParameters.UpperPipeDirection = CntDirection.Left;

                    sideParameters.AusfädelungsYPosition1 = standardYPortion;
                    sideParameters.EndPointSide1 = stockwerksleitungsErgebnisse[0].EndPathPoint.Position;
                    sideParameters.StartPointSide1 = stockwerksleitungsErgebnisse[0].StartPathPoint.Position;

                    if (hasTwoSides)
                    {
                        sideParameters.EndPointSide2 = stockwerksleitungsErgebnisse[1].EndPathPoint.Position;
                        sideParameters.StartPointSide2 = stockwerksleitungsErgebnisse[1].StartPathPoint.Position;
                    }

                    resultSideParams.Add(sideParameters);

                    break;
                case Versorgungsrichtung.Beidseitig:
                    // Beidseitig puts the first floor pipe on the left at the alternative height
                    // and, if a second one exists, the second on the right at the standard height.
                    double alternativesYPosition = AlternativAusfädelungsYPosition + roomBottomYPosition;

                    if (hasZirkulationsAnbindung)
                    {
                        double pwhYPosition = AlternativAusfädelungsYPositionPwhc.Value + roomBottomYPosition;
                        sideParameters.AusfädelungsYPosition2 = pwhYPosition;
                        sideParameters.AusfädelungsXPosition2 = shaftBoundingBox.MinXPos - AlternativShaftDistanceLeft.Value;
                        sideParameters.StrangXPositionPwhc = pwhStrangXPosition;
                    }
                    else if (AlternativShaftDistanceLeft.HasValue)
                    {
                        sideParameters.AusfädelungsXPosition2 = shaftBoundingBox.MinXPos - AlternativShaftDistanceLeft.Value;
                        sideParameters.AusfädelungsYPosition2 = alternativesYPosition + 0.1;
                    }

                    sideParameters.AusfädelungsXPosition1 = shaftBoundingBox.MinXPos - ShaftDistanceLeft;
                    sideParameters.AusfädelungsDirection = CntDirection.Left;
                    sideParameters.UpperPipeDirection = CntDirection.Left;

                    sideParameters.AusfädelungsYPosition1 = alternativesYPosition;
                    sideParameters.EndPointSide1 = stockwerksleitungsErgebnisse[0].EndPathPoint.Position;
                    sideParameters.StartPointSide1 = stockwerksleitungsErgebnisse[0].StartPathPoint.Position;
                    // Each Beidseitig parameter set carries only one floor pipe, so the
                    // second-side points are explicitly cleared.
                    sideParameters.EndPointSide2 = null;
                    sideParameters.StartPointSide2 = null;

                    resultSideParams.Add(sideParameters);

                    // With only one floor pipe on the layer, Beidseitig yields a single left-side
                    // set and nothing is placed to the right.
                    if (stockwerksleitungsErgebnisse.Length > 1)
                    {
                        SideParameter sideParameters2 = new SideParameter { StrangXPosition = centerXPosition };

                        if (hasZirkulationsAnbindung)
                        {
                            // The right side uses the standard circulation height, while the left
                            // side above used the alternative one, keeping the two circulation
                            // heights apart.
                            double pwhYPosition = StandardAusfädelungsYPositionPwhc.Value + roomBottomYPosition;
                            sideParameters2.AusfädelungsYPosition2 = pwhYPosition;
                            sideParameters2.AusfädelungsXPosition2 = shaftBoundingBox.MaxXPos + AlternativShaftDistanceRight.Value;
                            sideParameters2.StrangXPositionPwhc = pwhStrangXPosition;

                        }
                        else if (AlternativShaftDistanceRight.HasValue)
                        {
                            sideParameters2.AusfädelungsXPosition2 = shaftBoundingBox.MaxXPos + AlternativShaftDistanceRight.Value;
                            sideParameters2.AusfädelungsYPosition2 = standardYPortion + 0.1;
                        }

                        sideParameters2.AusfädelungsXPosition1 = shaftBoundingBox.MaxXPos + ShaftDistanceRight;
                        sideParameters2.UpperPipeDirection = CntDirection.Right;
                        sideParameters2.AusfädelungsDirection = CntDirection.Right;

                        sideParameters2.AusfädelungsYPosition1 = standardYPortion;
                        sideParameters2.EndPointSide1 = stockwerksleitungsErgebnisse[1].EndPathPoint.Position;
                        sideParameters2.StartPointSide1 = stockwerksleitungsErgebnisse[1].StartPathPoint.Position;
                        sideParameters2.EndPointSide2 = null;
                        sideParameters2.StartPointSide2 = null;


                        resultSideParams.Add(sideParameters2);
                    }

                    break;
                default:
                    throw new Exception("PwcSchachtDirektStrategy.CreateSideParams: Invalid Versorgungsrichtung");
            }
            return resultSideParams;
        
        }
        
        /// <summary>
        /// Returns false when any point of any connection path lies outside the room box and the
        /// resulting error message, which names every component handle of the room, is not already
        /// in globalMessages.
        /// </summary>
        protected bool ValidateConnectionPathsPositions(List<CntPathPoint> connectionPaths, List<CntComponent> components, CntBoundingBox roomBoundingBox,
            List<RbzMessage> globalMessages)
        {
            bool isConnectionPossible = true;

            if (IsAnyOutsideBoundingBox(connectionPaths, roomBoundingBox))
            {
                string[] placementHandles = components.Select(c => c.Handle).ToArray();
                RbzMessage message = new RbzMessage(
                    DitaTextFactory.RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich(), placementHandles,
                    Talrovel.Messages.Contracts.MessageLevel.Error);

                if (!message.IsDuplicateRbzMessage(globalMessages))
                {
                    globalMessages.Add(message);
                    isConnectionPossible = false;
                }
            }

            return isConnectionPossible;
        }

        /// <summary>
        /// Walks every position of every path and stops at the first point outside the box; points
        /// exactly on the border count as inside.
        /// </summary>
        private bool IsAnyOutsideBoundingBox(List<CntPathPoint> connectionPaths, CntBoundingBox boundingBox)
        {
            //check all AusfädelungsConnectionPaths against the BoundingBox

            foreach (var connectionPath in connectionPaths)
            {
                foreach (Point3d point in connectionPath.GetAllPositions())
                {
                    if (!boundingBox.IsPointInsideOrOn(point))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves the configured supply direction into a concrete one: Rechts and Links pass
        /// through, while Auto and Beidseitig are decided from where the room's component
        /// connections lie relative to the shaft's center X.
        /// </summary>
        private Versorgungsrichtung GetDistinctVersorgungsRichtung(Versorgungsrichtung versorgungsrichtungConfig, List<CntComponent> components,
            string pipeLayer, CntBoundingBox boundingBox)
        {
            switch (versorgungsrichtungConfig)
            {
                case Versorgungsrichtung.Auto:

                    // Center of the shaft box, e.g. MinXPos 4.0 and Width 1.0 give 4.5.
                    double centerXPosition = boundingBox.MinXPos + boundingBox.Width * 0.5;

                    int leftInletCount = 0;
                    int rightInletCount = 0;
                    // Auto counts a component as left only if all of its connections, on any
                    // layer, lie left of center, and as right likewise; a component with
                    // connections on both sides counts for neither.
                    foreach (var component in components)
                    {
                        if (component.ComponentConnections.All(c => c.Position.X < centerXPosition))
                        {
                            leftInletCount++;
                        }

                        if (component.ComponentConnections.All(c => c.Position.X > centerXPosition))
                        {
                            rightInletCount++;
                        }
                    }

                    // Ties go to the right, e.g. 2 left and 2 right, or 0 and 0, give Rechts; 3
                    // left and 1 right give Links.
                    if (leftInletCount <= rightInletCount)
                    {
                        return Versorgungsrichtung.Rechts;
                    }
                    else
                    {
                        return Versorgungsrichtung.Links;
                    }

                case Versorgungsrichtung.Beidseitig:

                    double centerXPosition2 = boundingBox.MinXPos + boundingBox.Width * 0.5;

                    int leftInletCount2 = 0;
                    int rightInletCount2 = 0;
                    // Beidseitig looks only at connections on the given pipe layer, and each
                    // component is counted once, for the side of its first such connection not
                    // exactly at the center X.
                    foreach (var component in components)
                    {
                        foreach (var inlet in component.ComponentConnections.Where(connection => connection.IsAcceptedLayer(pipeLayer)))
                        {
                            if (inlet.Position.X < centerXPosition2)
                            {
                                leftInletCount2++;
                                break;
                            }

                            if (inlet.Position.X > centerXPosition2)
                            {
                                rightInletCount2++;
                                break;
                            }
                        }
                    }

                    // Only when all counted components lie on one side is the direction narrowed
                    // to that side; with both sides used, or none at all, Beidseitig is kept.
                    if (leftInletCount2 == 0 && rightInletCount2 > 0)
                    {
                        return Versorgungsrichtung.Rechts;
                    }
                    else if (rightInletCount2 == 0 && leftInletCount2 > 0)
                    {
                        return Versorgungsrichtung.Links;
                    }
                    else
                    {
                        return versorgungsrichtungConfig;
                    }

                case Versorgungsrichtung.Rechts:
                    return versorgungsrichtungConfig;

                case Versorgungsrichtung.Links:
                    return versorgungsrichtungConfig;

                default:
                    throw new Exception("SchachtDirektStrategy.GetDistinctVersorgungsrichtung: Invalid Versorgungsrichtung");
            }
        }

        /// <summary>
        /// Runs the whole branch-out for one riser in one room and returns null when there is no
        /// shaft box, no floor pipe on this layer, a consumer in the branch-out zone, or a path
        /// leaving the room.
        /// </summary>
        public override StrangAusfädelungsErgebnis TryGetAusfädelungsErgebnis(CntRoom cntRoom,
            StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths, StrangPipeInfo currentStrangPipeInfo,
            StrangPipeInfo[] twPipeInfos, RbzConfig rbzConfig, List<RbzMessage> globalMessages,
            WallDistances curWallDistances)
        {
            StrangAusfädelungsErgebnis strangAusfädelungsErgebnis = new StrangAusfädelungsErgebnis();
            Versorgungsrichtung versorgungsrichtungConfig = rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung;
            // A null pipe info or a shaft without a bounding box yields null here, so the method
            // ends quietly.
            CntBoundingBox shaftBoundingBox = currentStrangPipeInfo?.Shaft.TryGetBoundingBox();

            if (shaftBoundingBox == null)
            {
                return null;
            }

            // All Y positions are built on the bottom of the room's processing box.
            double roomBottomYPosition = cntRoom.ProcessingBoundingBox.MinYPos;

            Versorgungsrichtung distinctVersorgungsRichtung = GetDistinctVersorgungsRichtung(versorgungsrichtungConfig,
                cntRoom.CntComponents, currentStrangPipeInfo.Layer, shaftBoundingBox);

            List<SideParameter> sideParameters = CreateSideParams(currentStrangPipeInfo, twPipeInfos, stockwerksleitungsRenderPaths,

                distinctVersorgungsRichtung, shaftBoundingBox, roomBottomYPosition);

            if (!sideParameters.Any())
            {
                return null;
            }
            
            // Collisions are checked on the side parameters before any path exists, so the derived
            // path builder is never called when consumers block the zone.
            if (!ValidateKollisionenImAusfädelungsBereich(sideParameters, cntRoom.CntComponents, globalMessages))
            {
                return null;
            }


            // Paths of all sides are gathered into one result, so the later room check and the
            // per-layer grouping see both sides together.
            foreach (SideParameter sideParameter in sideParameters)
            {
               var ausfädelungsConnectionPaths =  CreateAusfädelungsConnectionPaths(sideParameter, cntRoom.ProcessingBoundingBox, rbzConfig);
               strangAusfädelungsErgebnis.AddAusfädelungsConnectionPaths(ausfädelungsConnectionPaths);
            }

            if (!ValidateConnectionPathsPositions(strangAusfädelungsErgebnis.AusfädelungsConnectionPaths,
                    cntRoom.CntComponents, cntRoom.ProcessingBoundingBox, globalMessages))
            {
                return null;
            }

            bool hasBeschriftungsSymbole = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;
            // Chaining runs only after both checks passed, because it sets IsConnected on the
            // riser connections of the shared pipe infos.
            List<SchachtAusfädelungsErgebnis> schachtAusfädelungsErgebnisse = TryGetSchachtAusfädelungsErgebnisse(strangAusfädelungsErgebnis.AusfädelungsConnectionPaths, currentStrangPipeInfo, twPipeInfos, hasBeschriftungsSymbole);

            strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnisse(schachtAusfädelungsErgebnisse);

            return strangAusfädelungsErgebnis;
        }

        /// <summary>
        /// For each pipe layer among the connection paths, builds one path that starts at the riser
        /// connection of that layer and visits the stop points at the path ends in height order;
        /// layers whose riser has neither a bottom nor a top connection produce no result.
        /// </summary>
        protected virtual List<SchachtAusfädelungsErgebnis> TryGetSchachtAusfädelungsErgebnisse(
            List<CntPathPoint> ausfädelungsConnectionPaths, StrangPipeInfo currentStrangPipeInfo,
            StrangPipeInfo[] twPipeInfos, bool hasBeschriftungsSymbole)
        {
            List<SchachtAusfädelungsErgebnis> schachtAusfädelungsErgebnisse = new List<SchachtAusfädelungsErgebnis>();

            foreach (var ausfädelungsPaths in ausfädelungsConnectionPaths.GroupBy(a => a.PipeLayer))
            {
                string ausfädelungsLayer = ausfädelungsPaths.Key;

                // Pipe info of the riser on the same layer as these paths; its bottom and top
                // connections anchor the chain.
                StrangPipeInfo strangPipeInfo =
                    twPipeInfos.FirstOrDefault(t => t.Layer == ausfädelungsLayer);
                
                // Only the last point of each path, and only if it is a stop point, becomes a node
                // in the chain.
                var pathPoints =
                    ausfädelungsPaths.Select(a => a.GetLastPathPoint()).Where(p => p.IsStopPoint);

                var schachtAusfädelungsErgebnis = new SchachtAusfädelungsErgebnis(ausfädelungsLayer);

                CntPathPoint startPathPoint = null;

                // With a bottom connection the chain runs upward: points are sorted by ascending
                // Y, e.g. stop points at Y 10.6, 10.3, 10.4 are visited as 10.3, 10.4, 10.6.
                if (strangPipeInfo.BottomConnection != null)
                {
                    CntPathPoint[] start2EndPathPoints =
                        pathPoints.OrderBy(p => p.Position.Y).ToArray();

                    // vorher immer die unterste Verbindung -Aktion - eingeführt, weil es sonst zu Fehlern kam, wenn es mehr als 2 Verbindungen gab.
                    startPathPoint = new CntPathPoint(strangPipeInfo.BottomConnection.Position, strangPipeInfo.Layer);
                    CntPathPoint currentPathPoint = startPathPoint;
        
                    // Without a top connection the supply ends at the highest stop point, whose
                    // position and direction become the end point and the connection direction.
                    if (strangPipeInfo.TopConnection == null)
                    {
                        var lastPathPoint = start2EndPathPoints.Last();
                        schachtAusfädelungsErgebnis.VersorgungsEndPoint = lastPathPoint.Position;
                        schachtAusfädelungsErgebnis.AnbindungsDirection = lastPathPoint.Direction;
                    }

                    for (int index = 0; index < start2EndPathPoints.Length; index++)
                    {
                        var point = start2EndPathPoints[index];

                        // The label symbol is inserted only once, between the bottom connection
                        // and the first stop point, and only when label symbols are enabled in the
                        // config.
                        if (index == 0 & hasBeschriftungsSymbole)
                        {
                            var applicationBottomPoint = strangPipeInfo.BottomConnection.Position;
                            // The symbol starts BeschriftungsDistance above the bottom connection,
                            // e.g. bottom Y 2.0 gives a start at 2.4 and an end at 2.4 plus
                            // BeschriftungsPipeLength.
                            Point3d position = new Point3d(applicationBottomPoint.X, applicationBottomPoint.Y + BeschriftungsDistance, applicationBottomPoint.Z);
                            Point3d endPosition = new Point3d(applicationBottomPoint.X, applicationBottomPoint.Y + BeschriftungsDistance + BeschriftungsPipeLength, applicationBottomPoint.Z);
                            CntPathSymbol pathSymbol = new CntPathSymbol(position, position, endPosition, 
                                "TS_OBEN", strangPipeInfo.Layer, strangPipeInfo.Layer, 
                                rotation:90); ;

                            currentPathPoint.NextPathPoint = pathSymbol;
                            currentPathPoint = pathSymbol;
                        }

                        // LinkMovedTo's return value becomes the next link, so the points are
                        // chained one after another in sorted order.
                        currentPathPoint = currentPathPoint.LinkMovedTo(point.Position);
                    }

                    // When both connections exist the chain continues to the top connection, and
                    // this result is excluded from the circulation merge.
                    if (strangPipeInfo.TopConnection != null)
                    {
                        schachtAusfädelungsErgebnis.IgnoreZirkulationsZusammenführung = true;

                        currentPathPoint.LinkMovedTo(strangPipeInfo.TopConnection.Position);
                    }
                }
                else if(strangPipeInfo.TopConnection != null)
                {
                    // With only a top connection the chain runs downward from it, sorted by
                    // descending Y, and the lowest stop point becomes the end point.
                    CntPathPoint[] start2EndPathPoints =
                        pathPoints.OrderByDescending(p => p.Position.Y).ToArray();

                    startPathPoint = new CntPathPoint(strangPipeInfo.TopConnection.Position, strangPipeInfo.Layer);

                    CntPathPoint currentPathPoint = startPathPoint;

                    var lastPathPoint = start2EndPathPoints.Last();

                    schachtAusfädelungsErgebnis.VersorgungsEndPoint = lastPathPoint.Position;
                    schachtAusfädelungsErgebnis.AnbindungsDirection = lastPathPoint.Direction;

                    foreach (var point in start2EndPathPoints)
                    {
                        currentPathPoint = currentPathPoint.LinkMovedTo(point.Position);
                    }
                }
                else
                {
                    continue;
                }
                
                // Marking the riser connections as connected changes the shared pipe infos passed
                // in by the caller.
                if (strangPipeInfo.BottomConnection != null)
                {
                    strangPipeInfo.BottomConnection.IsConnected = true;
                }

                if (strangPipeInfo.TopConnection != null)
                {
                    strangPipeInfo.TopConnection.IsConnected = true;
                }

                // Results of circulation strategies are always excluded from the circulation
                // merge.
                if (IsZirkulationsStrategy)
                {
                    schachtAusfädelungsErgebnis.IgnoreZirkulationsZusammenführung = true;
                }

                // The result's path starts at the riser connection point, not at a branch-out.
                schachtAusfädelungsErgebnis.Path = startPathPoint;

                schachtAusfädelungsErgebnisse.Add(schachtAusfädelungsErgebnis);

            }

            return schachtAusfädelungsErgebnisse;

        }
        
        /// <summary>
        /// Returns false when a consumer connection on this strategy's layer lies within
        /// CollisionRadius of a side's first branch-out X or of the riser X, and the error message
        /// listing the colliding components is new to globalMessages.
        /// </summary>
        protected bool ValidateKollisionenImAusfädelungsBereich(List<SideParameter> sideParameters,
            List<CntComponent> components, List<RbzMessage> globalMessages)
        {
            bool isValid = true;

            List<CntComponent> collidingComponents = new List<CntComponent>();

            foreach (CntComponent component in components)
            {
                foreach (var connection in component.ComponentConnections)
                {
                    if (connection.IsAcceptedLayer(PipeLayer))
                    {
                        foreach (var sideParameter in sideParameters)
                        {
                            // Example: a connection at X 5.3 against a branch-out at 5.2 gives
                            // diff 0.1, below 0.215, so the component collides.
                            var diffX1 = Math.Abs(connection.Position.X - sideParameter.AusfädelungsXPosition1);
                            var diffX2 = Math.Abs(connection.Position.X - sideParameter.StrangXPosition);

                            if ((diffX1 < CollisionRadius ||
                                 diffX2 < CollisionRadius))
                            {
                                collidingComponents.Add(component);
                                // This break leaves only the loop over side parameters, so a
                                // component with several matching connections is added more than
                                // once.
                                break;
                            }
                        }
                    }
                }
            }

            // Distinct removes those repeats, so each handle appears once in the message.
            var uniqueCollidingComponents = collidingComponents.Distinct().ToArray();

            if (uniqueCollidingComponents.Any())
            {
                var handles = uniqueCollidingComponents.Select(c => c.Handle).ToArray();

                RbzMessage message = new RbzMessage(
                    DitaTextFactory.RBZ_VerbraucherImAusfaedelungsbereich(), handles,
                    Talrovel.Messages.Contracts.MessageLevel.Error);

                if (!message.IsDuplicateRbzMessage(globalMessages))
                {
                    globalMessages.Add(message);
                    isValid = false;
                }
            }

            return isValid;

        }

        private IEnumerable<CntComponent> GetComponentsWithHorizontalCollisions(List<CntPathPoint> connectionPaths,
            List<CntComponent> components, bool ignoreStartPoints = true)
        {
            // Anzahl verschiedene Komponenten, wo eine Kollision existiert 
            List<CntComponent> collidingComponents = new List<CntComponent>();

            //check all ConnectionPaths against all components

            foreach (var connectionPath in connectionPaths)
            {
                CntPathPoint currentPoint = connectionPath;

                do
                {
                    if (ignoreStartPoints)
                    {
                        ignoreStartPoints = false;
                        currentPoint = connectionPath.NextPathPoint;
                    }

                    if (currentPoint == null)
                    {
                        break;
                    }

                    foreach (CntComponent component in components)
                    {
                        foreach (var connection in component.ComponentConnections)
                        {
                            if (connection.IsAcceptedLayer(currentPoint.PipeLayer))
                            {
                                if (Math.Abs(connection.Position.X - currentPoint.Position.X) < CollisionRadius)
                                {
                                    collidingComponents.Add(component);
                                }
                            }
                        }
                    }

                    currentPoint = currentPoint.NextPathPoint;
                } while (currentPoint != null);
            }

            return collidingComponents.Distinct();
        }

        /// <summary>
        /// Compares only X: start 3.0 and end 4.0 give Right, 4.0 and 3.0 give Left, and equal X
        /// values give null, whatever the Y values are.
        /// </summary>
        public CntDirection? TryGetHorizontalDirection(Point3d startPoint, Point3d endPoint)
        {
            if (startPoint.X > endPoint.X)
            {
                return CntDirection.Left;
            }

            if (startPoint.X < endPoint.X)
            {
                return CntDirection.Right;
            }

            return null;

        }
    }
}
