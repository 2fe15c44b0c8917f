/*
 * Draws a vertical line that is split at floor boundaries. LineSplitter cuts the requested height
 * range at each floor's slab bottom and finished floor level, and picks a floor for every piece.
 * It then shifts each piece into that floor's x/y offset and height datum and hands it to an
 * ILineInserter. LineInserter adds a CadLine on a given layer and returns its LineInfo.
 * SignedInterval carries each range with its direction, so a downward line is cut into downward
 * pieces.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Core.CadApi;
    using Core.CadApi.GraphicPrimitives;
    using Core.EntityModel.Pipework.Entities;
    using Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
    using Teigha.Geometry;

    public class LineInserter : LineSplitter.ILineInserter
    {
        private readonly IDrawing _drawing;
        private readonly string _layerId;

        public LineInserter(IDrawing drawing, string layerId)
        {
            _drawing = drawing;
            _layerId = layerId;
        }

        /// <summary>
        /// Both ends share x and y, so the line is vertical. The returned VerticalLine keeps the
        /// heights as passed, plus the handle of the added CadLine as text.
        /// </summary>
        public LineInfo InsertLine(double x, double y, double z1, double z2)
        {
            var start = new Point3d(x, y, z1);
            var end = new Point3d(x, y, z2);
            var cadLine = new CadLine(start, end);
            cadLine.LayerID = _layerId;
            _drawing.CadObjects.Add(cadLine, true);
            return new LineInfo(new VerticalLine(x, y, z1, z2, cadLine.Handle.ToString()), _layerId);
        }
    }
    
    public class LineSplitter
    {
        private readonly ILineInserter _lineInserter;

        public LineSplitter(ILineInserter lineInserter)
        {
            _lineInserter = lineInserter;
        }

        /// <summary>
        /// An empty floor array throws ArgumentException. Each piece from Split is placed by the
        /// floor its center falls in: its heights become relative to that floor's finished floor
        /// level, and the floor's DeltaX and DeltaY are added to dx and dy. For example, with
        /// floors at levels 0 and 3 and thickness 0.3, the piece [3;5] is drawn from 0 to 2 on the
        /// upper floor.
        /// </summary>
        public  IEnumerable<LineInfo> InsertLine(Floor[] floors, double dx, double dy, double z1, double z2)
        {
            if (floors.Length == 0)
            {
                throw new ArgumentException(nameof(floors));
            }

            var toSplit = new SignedInterval(z1, z2);
            SignedInterval[] splits = Split(floors, toSplit).ToArray();
            var result = new List<LineInfo>();
            foreach (var segment in splits)
            {
                Floor floor = FindClosestFloor(floors, segment);
                var floormDeltaX = floor.DeltaX;
                var floormDeltaY = floor.DeltaY;
                var floorFinishedFloorLevel = floor.FinishedFloorLevel;
                LineInfo lineInfo = InsertVerticalLineSegment(floormDeltaX + dx, floormDeltaY + dy,
                    segment.Z1 - floorFinishedFloorLevel, segment.Z2 - floorFinishedFloorLevel);
                result.Add(lineInfo);
            }

            return result;
        }

        /// <summary>
        /// Walks each consecutive pair of floors and returns the first floor of the pair when the
        /// segment center lies between the two slab bottoms (FinishedFloorLevel minus thickness),
        /// ends included. If no pair matches, the last floor is returned, which also covers a
        /// one-floor array. Example: the piece [0;2.7] has center 1.35, which lies inside
        /// [-0.3;2.7], so the floor at level 0 is chosen.
        /// </summary>
        private static Floor FindClosestFloor(Floor[] floors, SignedInterval segment)
        {
            for (int i = 0; i < floors.Length -1; i++)
            {
                var floor1 = floors[i];
                var floor2 = floors[i+1];
                var center = GetCenter(segment);
                var interval = new SignedInterval(floor1.FinishedFloorLevel - floor1.FloorConstructionThickness,
                    floor2.FinishedFloorLevel - floor2.FloorConstructionThickness);
                if(interval.Contains(center))
                {
                    return floor1;
                }
            }
            return floors.Last();
        }

        private static double GetCenter(SignedInterval segment)
        {
            return 0.5 * (segment.Z1 + segment.Z2);
        }

        private LineInfo InsertVerticalLineSegment(double x, double y, double z1, double z2)
        {
            return _lineInserter.InsertLine(x, y, z1, z2);
        }

        /// <summary>
        /// Each floor contributes two cut points: its slab bottom and its finished floor level.
        /// Floors at 0 and 3 with thickness 0.3 give -0.3, 0, 2.7 and 3, so [-1;5] becomes
        /// [-1;-0.3], [-0.3;0], [0;2.7], [2.7;3] and [3;5].
        /// </summary>
        public IEnumerable<SignedInterval> Split(Floor[] floors, SignedInterval signedInterval)
        {
            var splitPoints = floors.SelectMany(f => new[] {f.FinishedFloorLevel - f.FloorConstructionThickness, f.FinishedFloorLevel});
            var result = SplitAt(signedInterval, splitPoints.ToArray());
            return result;
        }

        private IEnumerable<SignedInterval> SplitAt(SignedInterval signedInterval, double[] splitPoints)
        {
            // Points are sorted in the interval's direction so the pieces run from Z1 to Z2. For
            // [5;-1] the order is 3, 2.7, 0, -0.3, and every piece is downward.
            var splitPointsOrdered = signedInterval.IsUpwards() 
                ? splitPoints.OrderBy(x => x) 
                :  splitPoints.OrderByDescending(x => x);
            // Only points inside the interval, ends included, are kept. If none are left, the
            // whole interval is returned as one piece.
            var splitPointsOrderedAndClipped = splitPointsOrdered.Where(signedInterval.Contains).ToArray();
            if (splitPointsOrderedAndClipped.Length == 0)
            {
                yield return signedInterval;
                yield break;
            }

            // Pieces of 0.01 or shorter are dropped. A cut point on an end of the interval, or two
            // cut points closer than that, therefore yields no near-empty segment.
            var delta = 0.01;
            if (splitPointsOrderedAndClipped.Length != 0
                && Math.Abs(signedInterval.Z1 - splitPointsOrderedAndClipped[0]) > delta)
            {
                yield return new SignedInterval(signedInterval.Z1, splitPointsOrderedAndClipped[0]);
            }


            // Each kept point starts a piece that ends at the next point, or at Z2 for the last
            // point.
            for (var i = 0; i < splitPointsOrderedAndClipped.Length; i++)
            {
                var z1 = splitPointsOrderedAndClipped[i];
                var z2 = i == splitPointsOrderedAndClipped.Length-1
                    ? signedInterval.Z2
                    : splitPointsOrderedAndClipped[i+1];
                if (Math.Abs(z2 - z1) > delta)
                {
                    yield return new SignedInterval(z1, z2);
                }
            }
        }

        /// <summary>
        /// Floor data for cutting and placing; FinishedFloorLevel minus FloorConstructionThickness
        /// is the slab bottom. Thickness may be zero but not negative, and height must be greater
        /// than zero. The level and the offsets are not checked.
        /// </summary>
        public class Floor
        {
            public Floor(double finishedFloorLevel, double floorConstructionThickness, double height, double deltaX, double deltaY)
            {
                FloorConstructionThickness =floorConstructionThickness >=0 
                    ? floorConstructionThickness 
                    : throw new ArgumentException("Thickness of floor must be positive.");
                Height = height > 0 
                    ? height 
                    : throw new ArgumentException("Height of floor must be positive.");
                
                FinishedFloorLevel = finishedFloorLevel;
                DeltaX = deltaX;
                DeltaY = deltaY;
            }

            public double FloorConstructionThickness { get; }
            public double Height { get; }
            public double FinishedFloorLevel { get; }
            public double DeltaX { get; }
            public double DeltaY { get; }

            public override string ToString()
            {
                return
                    $"Floor: level={FinishedFloorLevel}, ΔX={DeltaX}, ΔY={DeltaY}, height={Height}, thickness={FloorConstructionThickness}";
            }
        }

        /// <summary>
        /// LineSplitter depends only on this interface; LineInserter is the implementation that
        /// writes into a drawing.
        /// </summary>
        public interface ILineInserter
        {
            LineInfo InsertLine(double x, double y, double z1, double z2);
        }   
    }
}
