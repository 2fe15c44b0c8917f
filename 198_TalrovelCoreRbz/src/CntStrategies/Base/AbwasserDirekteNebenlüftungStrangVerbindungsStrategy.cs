/*
 * Computes a direct secondary vent path between a wastewater strand and a bottom DEND_LT
 * connection in a room, as a chain of CntPathPoint segments with chamfers.
 * TryGetStrangVerbindungsErgebnis is the entry point. It checks the configured switches. For SW
 * and FT rooms without results on StrategyLayer, it falls back to strands passing straight
 * through. Otherwise it selects a strand with TryGetDirekterNebenlüftungsAbwasserStrang, rejects
 * distances below one chamfer, and builds a top floor (falling) or middle floor (rising) path.
 * Configuration is read once in the constructor. Problems are appended to the shared Messages
 * list.
 */
using Talrovel.Core.Rbz.CntStrategies.Results;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.Services.Configuration;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Subclasses choose the pipe layer through StrategyLayer. Every connection filter below
    /// compares against it, together with the fixed layer "DEND_LT".
    /// </summary>
    public abstract class AbwasserDirekteNebenlüftungStrangVerbindungsStrategy : StrangVerbindungsStrategyBase
    {
        public abstract string StrategyLayer { get; }

        protected AbwasserDirekteNebenlüftungStrangVerbindungsStrategy(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            // Configured lengths are divided by 100 to get drawing units, so a configured range of
            // 150 becomes 1.5. FaseLength is scaled the same way.
            DirekteNebenlüftungHorzMaxRange = (rbzConfigNew.Abwasser.Belüftung.DirekteNebenlüftungHorzMaxRange / 100.0);
            DirekteNebenlüftungConnectionOffset = (rbzConfigNew.Abwasser.Belüftung.DirekteNebenlüftungConnectionOffset / 100.0);
            BelüftungsTyp = rbzConfigNew.Abwasser.Belüftung.BelüftungsTyp;
            DirekteNebenlüftung = rbzConfigNew.Abwasser.Belüftung.DirekteNebenlüftung;
            FaseLength = (rbzConfigNew.Abwasser.Allgemein.FaseLength / 100.0);
        }


        /// <summary>
        /// These values are fixed at construction, so later configuration changes do not reach an
        /// existing strategy.
        /// </summary>
        public BelüftungsTyp BelüftungsTyp { get; }
        public bool DirekteNebenlüftung { get; }
        public double DirekteNebenlüftungHorzMaxRange { get; }
        public double DirekteNebenlüftungConnectionOffset { get; }
        public double FaseLength { get; }



        /// <summary>
        /// Fallback for SW or FT rooms whose connection results hold nothing on StrategyLayer. It
        /// pairs a bottom connection on StrategyLayer that has a through line with the nearest
        /// bottom LT connection that lies under a top LT connection, and always uses the middle
        /// floor layout.
        /// </summary>
        private StrangVerbindungsErgebnis CreateDirekteNebenlüftungFürDurchgehendeStränge(CntRoom cntRoom)
        {
            // These are bottom connections on StrategyLayer with a through line. The loop below
            // takes them as the strand side of each pair.
            var bottomLTPoints = cntRoom.CntBottomSideConnections.Where(c => c.HasThroughoutLine && c.Layer == StrategyLayer).ToArray();

            if (!bottomLTPoints.Any())
            {
                return null;
            }

            // Gets all LT Points on Top
            var ltTopXPositions = cntRoom.CntTopSideConnections.Where(c => c.Layer == "DEND_LT").Select(c => c.Position.X).ToArray();

            // With no DEND_LT top connection, no bottom LT connection can pass the X match below,
            // so the method stops early.
            if (!ltTopXPositions.Any())
            {
                return null;
            }

            //Gets all matching BottomConnections with LT Layer
            var matchingPoints = cntRoom.CntBottomSideConnections.Where(c => c.Layer == "DEND_LT" && ltTopXPositions.Any(topXPosition => System.Math.Abs(c.Position.X - topXPosition) < CntBase.Tolerance)).ToArray();

            // Matching bottom LT connections lie on the X of some top DEND_LT connection, within
            // CntBase.Tolerance (strict less than).
            if (!matchingPoints.Any())
            {
                return null;
            }

            //Gets the LT Connections with the minimal horizontal distance & Abwasser connection is an bottom side connection
            CntSideConnection topConnection = null;
            CntSideConnection bottomLtConnection = null;

            double? minDistance = null;

            // This searches every pair by X distance. The first pair always sets the minimum, and
            // only a strictly smaller distance replaces it, so on ties the first pair found wins.
            // For example, strands at X 0 and 2 with LT at X 1.2 give distances 1.2 and 0.8, so
            // the strand at 2 is chosen.
            foreach (var topConnectionPoint in bottomLTPoints)
            {
                foreach (var bottomConnectionPoint in matchingPoints)
                {
                    var distance = System.Math.Abs(bottomConnectionPoint.Position.X - topConnectionPoint.Position.X);

                    if (!minDistance.HasValue)
                    {
                        minDistance = distance;
                        topConnection = topConnectionPoint;
                        bottomLtConnection = bottomConnectionPoint; ;
                    }
                    else if (distance < minDistance.Value)
                    {
                        minDistance = distance;
                        topConnection = topConnectionPoint;
                        bottomLtConnection = bottomConnectionPoint; ;
                    }
                }
            }

            if (topConnection == null || bottomLtConnection == null)
            {
                return null;
            }



            // The path's start height is measured from the room's first top connection, so a room
            // without top connections gives no result.
            if (cntRoom.CntTopSideConnections.FirstOrDefault() == null)
            {
                return null;
            }

            var result = new StrangVerbindungsErgebnis();


            // The result is keyed by the chosen StrategyLayer connection. If the path cannot be
            // built, the partly filled result is dropped and null is returned.
            var strangVerbindungsResult = new StrangVerbindungsResultInfo(topConnection);

            result.Result.Add(strangVerbindungsResult);

            var fasePoint = this.CreateDirekteNebenlüftungFaseForMiddleFloor(cntRoom, topConnection.Position, bottomLtConnection.Position);

            if (fasePoint == null)
            {
                return null;
            }

            strangVerbindungsResult.DirekteNebenlüftungPath = fasePoint;

            return result;
        }

        /// <summary>
        /// Returns true only for a non-null result set that has results and at least one on
        /// StrategyLayer.
        /// </summary>
        private bool IstErgebnisMitAbwasserConnections(StrangAnschlussErgebnis strangAnschlussErgebnis)
        {
            if (strangAnschlussErgebnis == null)
            {
                return false;
            }

            if (!strangAnschlussErgebnis.HasAnyResult() ||
                strangAnschlussErgebnis.Result.All(r => r.SideConnection.Layer != StrategyLayer))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The checks run in a set order: feature switch, IsValidStrategy, then no path when
        /// venting is over the roof. After that the SW/FT fallback is considered, and then the
        /// normal strand selection.
        /// </summary>
        public override StrangVerbindungsErgebnis TryGetStrangVerbindungsErgebnis(StrangAnschlussErgebnis strangAnschlussErgebnis, CntRoom cntRoom, string gewerkLayer)
        {
            if (!this.DirekteNebenlüftung)
            {
                return null;
            }

            if (!this.IsValidStrategy)
            {
                return null;
            }

            if (this.BelüftungsTyp == BelüftungsTyp.ÜberDach)
            {
                return null;
            }

            // For SW or FT, a usable result set skips the fallback and continues below. For any
            // other layer, a null result set ends processing here.
            if (gewerkLayer == "SW" || gewerkLayer == "FT")
            {
                if (!IstErgebnisMitAbwasserConnections(strangAnschlussErgebnis))
                {
                    return CreateDirekteNebenlüftungFürDurchgehendeStränge(cntRoom);
                }
            }
            else if (strangAnschlussErgebnis == null)
            {
                return null;
            }


            if (!strangAnschlussErgebnis.HasAnyResult())
            {
                return null;
            }

            var strangAnschlussResultInfos = strangAnschlussErgebnis.Result;

            if (!strangAnschlussResultInfos.Any())
            {
                return null;
            }

            // The chosen strand carries its nearest bottom LT connection, the distance to it, and
            // whether the top floor layout applies.
            var resultWithLtConnection = TryGetDirekterNebenlüftungsAbwasserStrang(strangAnschlussResultInfos, cntRoom);

            if (resultWithLtConnection == null)
            {
                return null;
            }

            if (resultWithLtConnection.NearestBottomLtConnection == null)
            {
                return null;
            }

            // GetStrangConnections returns a list here, because strand selection already required
            // a DEND_LT bottom connection in the room. The flag is true when the nearest LT is
            // itself a connected result or has a through line.
            var hasBottomConnection = this.GetStrangConnections(strangAnschlussResultInfos, cntRoom.CntBottomSideConnections, "DEND_LT").Contains(resultWithLtConnection.NearestBottomLtConnection) || resultWithLtConnection.NearestBottomLtConnection.HasThroughoutLine;

            var result = new StrangVerbindungsErgebnis();

            var strangVerbindungsResult = new StrangVerbindungsResultInfo(resultWithLtConnection.StrangAnschlussResultInfo.SideConnection);

            result.Result.Add(strangVerbindungsResult);

            var topConnectionPoint = resultWithLtConnection.StrangAnschlussResultInfo.SideConnection.Position;
            var bottomConnectionPoint = resultWithLtConnection.NearestBottomLtConnection.Position;

            // A horizontal distance shorter than one chamfer cannot be drawn. With FaseLength 0.1,
            // a distance of 0.05 reports an error on the strand's line and produces no path.
            if (resultWithLtConnection.DistanceToLtConnection < this.FaseLength)
            {
                Messages.Add(new RbzMessage(Common.Exceptions.DitaText.RBZ_DirekteNebenlueftungAbstand(), resultWithLtConnection.StrangAnschlussResultInfo.SideConnection.LineHandle, Common.UiServices.Messages.MessageLevel.Error));
                return null;
            }

            CntPathPoint fasePoint;
            // Strands found in the second stage, with a DEND_LT top, get the falling top floor
            // layout. Through strands get the rising middle floor layout.
            if (resultWithLtConnection.IstObersteDirekteNebenlüftung)
            {
                fasePoint = this.CreateDirekteNebenlüftungFaseForTopFloor(cntRoom, topConnectionPoint, bottomConnectionPoint);
            }
            else
            {
                fasePoint = this.CreateDirekteNebenlüftungFaseForMiddleFloor(cntRoom, topConnectionPoint, bottomConnectionPoint);
            }

            if (fasePoint == null)
            {
                return null;
            }



            // LT is completly inside?
            if (fasePoint.GetAllPositions().Any(p => !cntRoom.BoundingBox.IsPointInside(p)))
            {
                // A path point outside the room's bounding box is only reported as an error. The
                // path is still returned.
                Messages.Add(new RbzMessage(Common.Exceptions.DitaText.RBZ_DirekteNebenlueftungRaumgrenze(), resultWithLtConnection.StrangAnschlussResultInfo.SideConnection.LineHandle, Common.UiServices.Messages.MessageLevel.Error));
            }


            // When the LT is not connected, the last path point gets an extra vertical segment to
            // the Y of the strand's connection position.
            if (!hasBottomConnection)
            {
                // orthogonal connect - line vertical to point at top
                fasePoint.GetLastPathPoint().LinkVerticalMovedTo(topConnectionPoint.Y);

            }



            // Add points for cnt drawing method
            strangVerbindungsResult.DirekteNebenlüftungPath = fasePoint;

            return result;
        }

        /// <summary>
        /// The path starts on the strand's X, below the first top connection by the offset plus two
        /// chamfers, and falls toward the LT connection. With top Y 3.0, offset 0.5 and FaseLength
        /// 0.1, the start Y is 2.4.
        /// </summary>
        private CntPathPoint CreateDirekteNebenlüftungFaseForTopFloor(CntRoom cntRoom, Point3d abwasserStrangBottomConnectionPoint, Point3d direkterNebenlüftungsConnectionPoint)
        {
            // The value is +1 when the LT lies left of the strand and -1 otherwise. Each step
            // moves by -direction times FaseLength, so it always heads toward the LT.
            var direction = direkterNebenlüftungsConnectionPoint.X < abwasserStrangBottomConnectionPoint.X ? 1 : -1;

            var horizontalDistanceAbwasserStrangAndDirekteNebenlüftung = System.Math.Abs(abwasserStrangBottomConnectionPoint.X - direkterNebenlüftungsConnectionPoint.X);


            var sideConnection = cntRoom.CntTopSideConnections.FirstOrDefault();

            if (sideConnection == null)
            {
                return null;
            }

            var offset1 = this.DirekteNebenlüftungConnectionOffset + (2 * FaseLength);

            var firstAbwasserStrangFasePoint = new Point3d(abwasserStrangBottomConnectionPoint.X, sideConnection.Position.Y - offset1, abwasserStrangBottomConnectionPoint.Z);

            var startFasePart = new CntPathPoint(firstAbwasserStrangFasePoint, "DEND_LT");

            // Within two chamfer lengths plus tolerance, a single diagonal is drawn. It drops by
            // the horizontal distance, which keeps the slope at 45°.
            if (horizontalDistanceAbwasserStrangAndDirekteNebenlüftung <= 2 * FaseLength + CntBase.Tolerance)
            {
                var lastDirekteNebenlüftungFasePoint = new Point3d(direkterNebenlüftungsConnectionPoint.X, firstAbwasserStrangFasePoint.Y - horizontalDistanceAbwasserStrangAndDirekteNebenlüftung, direkterNebenlüftungsConnectionPoint.Z);

                startFasePart.LinkMovedTo(lastDirekteNebenlüftungFasePoint);

            }
            else
            {
                // Otherwise the path is a chamfer, a horizontal run and a chamfer. For example,
                // strand X 0, LT X -1.0, FaseLength 0.1 and start Y 2.4 give (-0.1, 2.3), then
                // (-0.9, 2.3), then (-1.0, 2.2).
                startFasePart.LinkMovedTo(new Point3d(
                        abwasserStrangBottomConnectionPoint.X - direction * FaseLength,
                            firstAbwasserStrangFasePoint.Y - FaseLength, direkterNebenlüftungsConnectionPoint.Z))
                                .LinkHorizontalMovedTo(direkterNebenlüftungsConnectionPoint.X + direction * FaseLength)
                                .LinkMovedBy(-direction * FaseLength, -FaseLength);
            }

            // The head of the linked chain is returned. The caller reaches its end through
            // GetLastPathPoint.
            return startFasePart;
        }

        /// <summary>
        /// Same layout and start point as the top floor case, but every vertical step is
        /// +FaseLength, so the path rises toward the LT connection.
        /// </summary>
        private CntPathPoint CreateDirekteNebenlüftungFaseForMiddleFloor(CntRoom cntRoom, Point3d abwasserStrangBottomConnectionPoint, Point3d direkterNebenlüftungsConnectionPoint)
        {
            var direction = direkterNebenlüftungsConnectionPoint.X < abwasserStrangBottomConnectionPoint.X ? 1 : -1;

            var sideConnection = cntRoom.CntTopSideConnections.FirstOrDefault();

            if (sideConnection == null)
            {
                return null;
            }

            var horizontalDistanceAbwasserStrangAndDirekteNebenlüftung = System.Math.Abs(abwasserStrangBottomConnectionPoint.X - direkterNebenlüftungsConnectionPoint.X);

            var offset1 = this.DirekteNebenlüftungConnectionOffset + (2 * FaseLength);

            var firstAbwasserStrangFasePoint = new Point3d(abwasserStrangBottomConnectionPoint.X, sideConnection.Position.Y - offset1, abwasserStrangBottomConnectionPoint.Z);

            var startFasePart = new CntPathPoint(firstAbwasserStrangFasePoint, "DEND_LT");

            // The short case is one 45° diagonal rising by the horizontal distance. For example, a
            // distance of 0.15 with start Y 2.4 ends at Y 2.55.
            if (horizontalDistanceAbwasserStrangAndDirekteNebenlüftung <= 2 * FaseLength + CntBase.Tolerance)
            {
                var lastDirekteNebenlüftungFasePoint = new Point3d(direkterNebenlüftungsConnectionPoint.X, firstAbwasserStrangFasePoint.Y + horizontalDistanceAbwasserStrangAndDirekteNebenlüftung, direkterNebenlüftungsConnectionPoint.Z);

                startFasePart.LinkMovedTo(lastDirekteNebenlüftungFasePoint);
            }
            else
            {
                // Mirrors the top floor chain with rising chamfers. With the same example numbers,
                // the points are (-0.1, 2.5), (-0.9, 2.5) and (-1.0, 2.6).
                startFasePart.LinkMovedTo(new Point3d(
                        abwasserStrangBottomConnectionPoint.X - direction * FaseLength,
                            firstAbwasserStrangFasePoint.Y + FaseLength, direkterNebenlüftungsConnectionPoint.Z))
                                .LinkHorizontalMovedTo(direkterNebenlüftungsConnectionPoint.X + direction * FaseLength)
                                .LinkMovedBy(-direction * FaseLength, FaseLength);
            }

            return startFasePart;
        }

        /// <summary>
        /// Returns the side connections of the results that appear among the given connections on
        /// that layer. The result is null, not an empty list, when the layer has no connections at
        /// all.
        /// </summary>
        private List<CntSideConnection> GetStrangConnections(List<StrangAnschlussResultInfo> strangAnschlussResultInfos, List<CntSideConnection> sideConnections, string layer)
        {
            var result = new List<CntSideConnection>();

            var abwasserAnnschlussPoints = sideConnections.Where(b => b.Layer == layer).ToArray();

            if (!abwasserAnnschlussPoints.Any())
            {
                return null;
            }

            foreach (var resultInfo in strangAnschlussResultInfos)
            {
                // does the bottom connection contained by the anschluss point collection?
                if (abwasserAnnschlussPoints.Contains(resultInfo.SideConnection))
                {
                    result.Add(resultInfo.SideConnection);
                }
            }

            return result;
        }

        /// <summary>
        /// Selects a strand in two stages. First come strands with StrategyLayer at both bottom and
        /// top. Only if the best of them is out of range are strands with a DEND_LT top tried.
        /// Returns null when the room has no bottom LT or neither stage is within
        /// DirekteNebenlüftungHorzMaxRange.
        /// </summary>
        private StrangAnschlussResultInfoWithLtConnection TryGetDirekterNebenlüftungsAbwasserStrang(List<StrangAnschlussResultInfo> strangAnschlussResultInfos, CntRoom cntRoom)
        {

            var bottomLTPoints = cntRoom.CntBottomSideConnections.Where(b => b.Layer == "DEND_LT").ToArray();

            if (!bottomLTPoints.Any())
            {
                return null;
            }

            // 1. Find havre abwasser connections
            var bottomAbwasserConnections = strangAnschlussResultInfos.Where(s => this.IstDurchgehenderStrang(s, cntRoom, this.StrategyLayer, this.StrategyLayer)).ToArray();

            // A stage runs only when it has candidates. A stage that finds nothing in range falls
            // through to the next one instead of returning.
            if (bottomAbwasserConnections.Any())
            {
                // 2. get minimal horitonal distance to the ltPoints - remember result info and distance
                var result = new List<StrangAnschlussResultInfoWithLtConnection>();
                // Each candidate records its nearest bottom LT. Then the smallest distance overall
                // is compared to the range, inclusively, so a distance of 1.5 passes a range of
                // 1.5.
                foreach (var strangAnschlussResultInfo in bottomAbwasserConnections)
                {
                    var resultLtPoint = new StrangAnschlussResultInfoWithLtConnection();
                    resultLtPoint.StrangAnschlussResultInfo = strangAnschlussResultInfo;

                    // The distance is measured from the strand path's X, not from the bottom
                    // connection's X. OrderBy is stable, so among equally near LTs the first one
                    // listed wins.
                    resultLtPoint.NearestBottomLtConnection = bottomLTPoints.OrderBy(l => System.Math.Abs(l.Position.X - strangAnschlussResultInfo.StrangPath.Position.X)).First();
                    resultLtPoint.DistanceToLtConnection = System.Math.Abs(resultLtPoint.NearestBottomLtConnection.Position.X - strangAnschlussResultInfo.StrangPath.Position.X);
                    resultLtPoint.IstObersteDirekteNebenlüftung = false;

                    result.Add(resultLtPoint);
                }

                // 3. sort - order
                var bestResult = result.OrderBy(s => s.DistanceToLtConnection).First();

                // 4. Check max allowed distance
                if (bestResult.DistanceToLtConnection <= this.DirekteNebenlüftungHorzMaxRange)
                {
                    return bestResult;
                }
            }

            // 1. Find L&T abwasser connections
            var bottomAndTopAbwasserConnections = strangAnschlussResultInfos.Where(s => this.IstDurchgehenderStrang(s, cntRoom, this.StrategyLayer, "DEND_LT")).ToArray();

            // Second stage: strands whose top connection is on DEND_LT. They are flagged so the
            // caller draws the falling top floor path.
            if (bottomAndTopAbwasserConnections.Any())
            {
                // 2. get minimal horitonal distance to the ltPoints - remember result info and distance
                var overallallResult = new List<StrangAnschlussResultInfoWithLtConnection>();
                foreach (var strangAnschlussResultInfo in bottomAndTopAbwasserConnections)
                {
                    var resultLtPoint = new StrangAnschlussResultInfoWithLtConnection();
                    resultLtPoint.StrangAnschlussResultInfo = strangAnschlussResultInfo;

                    resultLtPoint.NearestBottomLtConnection = bottomLTPoints.OrderBy(l => System.Math.Abs(l.Position.X - strangAnschlussResultInfo.StrangPath.Position.X)).First();
                    resultLtPoint.DistanceToLtConnection = System.Math.Abs(resultLtPoint.NearestBottomLtConnection.Position.X - strangAnschlussResultInfo.StrangPath.Position.X);
                    resultLtPoint.IstObersteDirekteNebenlüftung = true;

                    overallallResult.Add(resultLtPoint);
                }

                // 3. sort - order
                var bestResult = overallallResult.OrderBy(s => s.DistanceToLtConnection).First();

                // 4. Check max allowed distance
                if (bestResult.DistanceToLtConnection <= this.DirekteNebenlüftungHorzMaxRange)
                {
                    return bestResult;
                }
            }

            return null;
        }

        /// <summary>
        /// Carries the chosen strand result, its nearest bottom LT connection, the X distance to
        /// it, and which path layout to use.
        /// </summary>
        public class StrangAnschlussResultInfoWithLtConnection
        {
            public StrangAnschlussResultInfo StrangAnschlussResultInfo { get; set; }

            public CntSideConnection NearestBottomLtConnection { get; set; }

            public bool IstObersteDirekteNebenlüftung { get; set; }

            public double DistanceToLtConnection { get; set; }
        }

        /// <summary>
        /// A strand is continuous when its bottom connection belongs to this room and a top
        /// connection matches its path point. An empty layer argument skips that layer check.
        /// </summary>
        private bool IstDurchgehenderStrang(StrangAnschlussResultInfo strangAnschlussResultInfo, CntRoom cntRoom, string bottomLayer, string topLayer)
        {
            var abwasserBottomSideConnection = strangAnschlussResultInfo.SideConnection;

            if (!cntRoom.CntBottomSideConnections.Contains(abwasserBottomSideConnection))
            {
                return false;
            }

            if (bottomLayer != string.Empty && abwasserBottomSideConnection.Layer != bottomLayer)
            {
                return false;
            }

            // check existing top connection 
            var topConnectionPoint = strangAnschlussResultInfo.StrangPath;

            // Without a strand path there is no top position to match, so the strand does not
            // count.
            if (topConnectionPoint == null)
            {
                return false;
            }

            // The first top connection on the path point's X, within tolerance, and on the path
            // point's layer is taken.
            var strangTopConnection = cntRoom.CntTopSideConnections.FirstOrDefault(c => this.IsPathPointOnHorizontalPositionFromConnection(c, topConnectionPoint));

            if (strangTopConnection == null)
            {
                return false;
            }

            // The bottom and top connections must also share X within CntBase.Tolerance.
            if (topLayer != string.Empty && strangTopConnection.Layer != topLayer)
            {
                return false;
            }

            // check horizontal positions - X coordinates should be same
            if (System.Math.Abs(abwasserBottomSideConnection.Position.X - strangTopConnection.Position.X) > CntBase.Tolerance)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Matches on X within tolerance and on an exact layer name. Y is ignored.
        /// </summary>
        private bool IsPathPointOnHorizontalPositionFromConnection(CntSideConnection cntSideConnection, CntPathPoint pathPoint)
        {
            if (System.Math.Abs(cntSideConnection.Position.X - pathPoint.Position.X) > CntBase.Tolerance)
            {
                return false;
            }

            if (cntSideConnection.Layer != pathPoint.Layer)
            {
                return false;
            }

            return true;
        }

    }

}
