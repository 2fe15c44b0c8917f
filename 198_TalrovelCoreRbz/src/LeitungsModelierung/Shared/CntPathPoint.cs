/*
 * Builds pipe routes as singly linked chains: each node holds a position, a layer and an optional
 * symbol or text, and NextPathPoint leads to the following node. The Link methods append one node
 * and return it, so calls chain into an orthogonal route from any node. Each of them replaces the
 * caller's existing successor. Static helpers rebuild a chain from a list, optionally settling
 * layers by priority, and drop points that share a height.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntPathPoint
    {

        public CntPathPoint(Point3d position, string pipeLayer, string symbolId = null, CntText cntText = null, double rotation = 0)
        {
            this.Position = position;
            this.PipeLayer = pipeLayer;
            this.SymbolRotation = rotation;
            this.SymbolId = symbolId;
            this.Text = cntText;
        }

        public Point3d Position { get; }

        public double SymbolRotation { get; }

        public string PipeLayer { get; }

        public string SymbolId { get; }

        public CntPathPoint NextPathPoint { get; set; }

        public bool IsCenterPoint { get; set; }

        public bool IsStopPoint { get; set; }

        public CntText Text { get; }

public CntDirection? Direction { get; set; }

        /// <summary>
        /// Walks NextPathPoint to the tail and returns this when there is no successor; on a cyclic
        /// chain it never ends.
        /// </summary>
        public CntPathPoint GetLastPathPoint()
        {
            var next = this;

            while (next.NextPathPoint != null)
            {
                next = next.NextPathPoint;
            }

            return next;
        }

        /// <summary>
        /// Collects the positions after this node, not its own: for A→B→C it returns [B, C], and a
        /// single node gives an empty list.
        /// </summary>
        public List<Point3d> GetAllPositions()
        {
            var result = new List<Point3d>();
            var next = this;

            while (next.NextPathPoint != null)
            {
                next = next.NextPathPoint;
                result.Add(next.Position);
            }

            return result;
        }

        /// <summary>
        /// Copies only position and layer into new nodes, dropping symbols, text, flags and
        /// existing links; an empty list returns null. Each later node gets whichever of the
        /// previous resolved layer and its own layer has the lower index in layerPriorities, and a
        /// tie keeps the previous layer. With priorities [Pwc, Pwh] and inputs Pwh, Pwc, Pwh the
        /// result is Pwh, Pwc, Pwc. A layer missing from the array has index -1 and so wins.
        /// </summary>
        public static CntPathPoint LinkPointList(List<CntPathPoint> pointsToLink, string[] layerPriorities)
        {
            CntPathPoint firstPoint = null;
            CntPathPoint nextPathPoint = null;

            foreach (var ptl in pointsToLink)
            {
                if (firstPoint == null)
                {
                    firstPoint = new CntPathPoint(ptl.Position, ptl.PipeLayer);
                    nextPathPoint = firstPoint;
                }
                else
                {
                    var priorLayer = nextPathPoint.PipeLayer;
                    var nextLayer = ptl.PipeLayer;
                    var indexOfPriorLayer = Array.IndexOf(layerPriorities, priorLayer);
                    var indexOfNextLayer = Array.IndexOf(layerPriorities, nextLayer);
                    var insertionLayer = indexOfPriorLayer > indexOfNextLayer ? nextLayer : priorLayer;

                    nextPathPoint.NextPathPoint = new CntPathPoint(ptl.Position, insertionLayer);
                    nextPathPoint = nextPathPoint.NextPathPoint;
                }
            }

            return firstPoint;
        }

        /// <summary>
        /// Same copying as the overload above, but each node keeps its own layer.
        /// </summary>
        public static CntPathPoint LinkPointList(List<CntPathPoint> pointsToLink)
        {
            CntPathPoint firstPoint = null;
            CntPathPoint nextPathPoint = null;

            foreach (var ptl in pointsToLink)
            {
                if (firstPoint == null)
                {
                    firstPoint = new CntPathPoint(ptl.Position, ptl.PipeLayer);
                    nextPathPoint = firstPoint;
                }
                else
                {
                    nextPathPoint.NextPathPoint = new CntPathPoint(ptl.Position, ptl.PipeLayer);
                    nextPathPoint = nextPathPoint.NextPathPoint;
                }
            }

            return firstPoint;
        }

        /// <summary>
        /// With ignoreEquals set and an X within Tolerance, nothing is added and this is returned,
        /// so chaining continues from the current node.
        /// </summary>
        public CntPathPoint LinkHorizontalMovedTo(double xPosition, bool ignoreEquals = false)
        {
            if (ignoreEquals && !this.CanLinkHorizontalMovedTo(xPosition))
                return this;
            
            this.NextPathPoint = new CntPathPoint(new Point3d(xPosition, Position.Y, Position.Z), PipeLayer);

            return this.NextPathPoint;
        }
        /// <summary>
        /// Z is not compared, so points that differ only in Z count as the same here.
        /// </summary>
        public bool CanLinkMovedTo(Point3d point)
        {
            return CanLinkHorizontalMovedTo(point.X) || CanLinkVerticalMovedTo(point.Y);
        }
        /// <summary>
        /// Strictly greater than Tolerance: a difference of exactly 0.001 counts as no move.
        /// </summary>
        public bool CanLinkHorizontalMovedTo(double xPosition)
        {
            return Math.Abs(xPosition - this.Position.X) > CntBase.Tolerance;
        }
        public bool CanLinkVerticalMovedTo(double yPosition)
        {
            return Math.Abs(yPosition - this.Position.Y) > CntBase.Tolerance;
        }
        public CntPathPoint LinkVerticalMovedTo(double yPosition, bool ignoreEquals = false)
        {
            if (ignoreEquals && !this.CanLinkVerticalMovedTo(yPosition))
                return this;

            NextPathPoint = new CntPathPoint(new Point3d(Position.X, yPosition, Position.Z), PipeLayer);

            return this.NextPathPoint;
        }

        /// <summary>
        /// No equality check: a zero distance still appends a node at the same position.
        /// </summary>
        public CntPathPoint LinkVerticalMovedBy(double yDistance)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(Position.X, Position.Y + yDistance, Position.Z), PipeLayer);

            return this.NextPathPoint;
        }

        public CntPathPoint LinkHorizontalMovedBy(double xDistance)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(Position.X + xDistance, Position.Y, Position.Z), PipeLayer);

            return this.NextPathPoint;
        }

        public CntPathPoint LinkMovedBy(double xDistance, double yDistance)
        {
            this.NextPathPoint = new CntPathPoint(new Point3d(Position.X + xDistance, Position.Y + yDistance, Position.Z), PipeLayer);

            return this.NextPathPoint;
        }

        /// <summary>
        /// With ignoreEquals set, the node is skipped only when both X and Y lie within Tolerance
        /// of this position.
        /// </summary>
        public CntPathPoint LinkMovedTo(Point3d point3d, bool ignoreEquals = false)
        {
            if (ignoreEquals && !this.CanLinkMovedTo(point3d))
                return this;

            this.NextPathPoint = new CntPathPoint(point3d, PipeLayer);

            return this.NextPathPoint;
        }

        private static readonly Talrovel.Core.CadApi.TeighaExtensions.Point3dComparer PointComparer
             = new Talrovel.Core.CadApi.TeighaExtensions.Point3dComparer();

        /// <summary>
        /// Compares each point with every earlier one by Y alone. For a pair within Tolerance it
        /// marks the earlier point, unless that point's layer equals priorLayer, in which case it
        /// marks the later one. With priorLayer Pwc, A(Y 1, Pwh) and B(Y 1, Pwc) leave [B], and two
        /// Pwc points leave the first. A null priorLayer marks nothing. Except then removes the
        /// marked nodes by reference and keeps the input order.
        /// </summary>
        public static List<CntPathPoint> RemoveDuplicatePathPoints(List<CntPathPoint> cntPathPoints, string priorLayer)
        {
            var temp = new List<CntPathPoint>();
            var cntPathPointsToRemove = new List<CntPathPoint>();
            
            foreach(var cp in cntPathPoints)
            {
                foreach(var t in temp)
                {
                    if(Math.Abs(t.Position.Y - cp.Position.Y) < CntBase.Tolerance && priorLayer != null)
                        cntPathPointsToRemove.Add(t.PipeLayer != priorLayer ? t : cp);
                }
                temp.Add(cp);
            }
            return cntPathPoints.Except(cntPathPointsToRemove).ToList();
        }
    }
}
