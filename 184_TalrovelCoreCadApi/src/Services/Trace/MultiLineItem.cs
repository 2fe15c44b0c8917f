/*
 * Traces one route of a multi-line as a chain of segments, each linked to the one before through
 * Prev, that grows as cursor points arrive. A new horizontal segment starts when IsNewLine is set,
 * and later points stretch it. Each stretch trims the segment's offset copy against the previous
 * horizontal so the corners meet. A height change inserts a vertical segment before the open one,
 * and Init clears the route back to its start point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Services.Trace
{
    internal class MultiLineItem
    {
        /// <summary>
        /// Threshold for refusing a leg that turns back on the previous leg by more than 135°.
        /// </summary>
        private const double Rad45 = Math.PI / 4;
        private readonly Color _color;
        private readonly double _distance;
        private readonly string _layerId;
        private readonly List<MultiLineSegment> _lineSegments;
        /// <summary>
        /// Start of the route; Init copies it at the current elevation as the start of the first
        /// segment.
        /// </summary>
        private readonly Point3d _originalRefPoint;

        private double _elevation;
        /// <summary>
        /// The last cursor point taken, which is also where the next new segment starts.
        /// </summary>
        private Point3d _prevLeaderPosition;
        /// <summary>
        /// When set, the next differing cursor point opens a new horizontal segment instead of
        /// stretching the last one.
        /// </summary>
        public bool IsNewLine;

        public MultiLineItem(Point3d refPoint, double distance, Color color, string layerId, double elevation)
        {
            _distance = distance;
            _color = color;
            _layerId = layerId;
            _elevation = elevation;
            _lineSegments = new List<MultiLineSegment>();
            _originalRefPoint = refPoint;
            Init();
        }

        public IReadOnlyCollection<MultiLineSegment> MultiLineSegments => _lineSegments;

        public void Init()
        {
            _lineSegments.Clear();
            IsNewLine = true;
            // Init also runs after AddNewElevation has returned false, so the restart already uses
            // the new height.
            _prevLeaderPosition = MoveToCurrentElevation(_originalRefPoint);

        }

        public Point3d StartNextLine()
        {
            IsNewLine = true;
            // With no segments yet, the restart point stays where it was.
            var lastOrDefault = _lineSegments.LastOrDefault();
            if (lastOrDefault != null)
                _prevLeaderPosition = lastOrDefault.LeaderEndPosition;

            return _prevLeaderPosition;
        }

        private Point3d MoveToCurrentElevation(Point3d point)
        {
            return new Point3d(point.X, point.Y, _elevation);
        }


        public void UpdatePosition(Point3d curLeaderPosition)
        {
            // An unchanged cursor point adds nothing, which also keeps zero-length segments from
            // being created.
            if (_prevLeaderPosition == curLeaderPosition)
                return;

            if (this.IsNewLine)
            {
                IsNewLine = false;
                var prev = _lineSegments.LastOrDefault();
                var horizontalLineSegment = new HorizontalLineSegment(_prevLeaderPosition, curLeaderPosition, _distance, _color, _layerId, prev);
                _lineSegments.Add(horizontalLineSegment);
            }
            else
            {
                var line = _lineSegments.Last();
                // Only horizontal segments stretch. The last segment is normally horizontal,
                // because AddNewElevation puts the open segment back at the end.
                if (line is HorizontalLineSegment horizontalLineSegment)
                {
                    var lastPrevHorizontal = TryFindPrevHorizontalLineSegment(horizontalLineSegment);
                    if (lastPrevHorizontal != null)
                    {
                        var tmpLineSegParam = horizontalLineSegment.GetUpdateSegment(curLeaderPosition);
                        // A refused point only moves _prevLeaderPosition. GetUpdateSegment has
                        // already moved the leader end, but the offset points keep their old
                        // position.
                        if (!CanConstructOffsetLine(lastPrevHorizontal.OffsetLineSegment3d, tmpLineSegParam))
                        {
                            _prevLeaderPosition = curLeaderPosition;
                            return;
                        }
                    }

                    horizontalLineSegment.UpdateSegment(curLeaderPosition);
                    TrimIntersections(horizontalLineSegment);
                    // A vertical link between this segment and the previous leg must follow both
                    // trimmed offset ends; otherwise the offset route shows a gap at the height
                    // change.
                    var prevVerticalLine = line.Prev as VerticalLineSegment;
                    if (prevVerticalLine != null)
                    {
                        prevVerticalLine.OffsetEndPosition = line.OffsetStartPosition;
                        var prevlineSegment = prevVerticalLine.Prev;
                        if (prevlineSegment != null)
                            prevVerticalLine.OffsetStartPosition = prevlineSegment.OffsetEndPosition;
                    }
                }
            }

            _prevLeaderPosition = curLeaderPosition;

        }

        private bool CanConstructOffsetLine(LineSegment3d lastHorizontalOffsetLineSegment3d, LineSegment3d curHorizontalOffsetLineSegment3d)
        {
            // The previous offset line is reversed, so the angle measures how far the new leg
            // folds back. If the previous leg runs east, a new leg heading west gives 0° and is
            // refused, a new leg heading north gives 90° and is allowed, and exactly 45° is
            // allowed.
            var prevLine2D = new LineSegment2d(lastHorizontalOffsetLineSegment3d.EndPoint.AsPoint2d(), lastHorizontalOffsetLineSegment3d.StartPoint.AsPoint2d());
            var curLine2d = new LineSegment2d(curHorizontalOffsetLineSegment3d.StartPoint.AsPoint2d(), curHorizontalOffsetLineSegment3d.EndPoint.AsPoint2d());

            var angleTo = curLine2d.Direction.GetAngleTo(prevLine2D.Direction);
            if (angleTo < Rad45)
                return false;

            return true;
        }

        private bool CanConstructOffsetLine(HorizontalLineSegment curHorizontal)
        {
            var prevHorizontal = TryFindPrevHorizontalLineSegment(curHorizontal);
            if (prevHorizontal == null)
                return true;

            var prevLine2D = new LineSegment2d(prevHorizontal.OffsetEndPosition.AsPoint2d(), prevHorizontal.OffsetStartPosition.AsPoint2d());
            var curLine2d = new LineSegment2d(prevLine2D.StartPoint, curHorizontal.OffsetEndPosition.AsPoint2d());

            var angleTo = curLine2d.Direction.GetAngleTo(prevLine2D.Direction);
            if (angleTo < Rad45)
                return false;

            return true;
        }

        private void TrimIntersections(MultiLineSegment curLine)
        {
            // Leader legs already share their endpoints, so they need no trimming.
            if (_distance == 0)
                return;

            var lastHorizontal = TryFindPrevHorizontalLineSegment(curLine);
            if (lastHorizontal == null)
                return;

            // Colinear legs have no single crossing point, so the previous leg simply runs on to
            // the new start and keeps its own Z.
            if (lastHorizontal.OffsetLine2d.IsColinearTo(curLine.OffsetLine2d))
            {
                lastHorizontal.OffsetEndPosition = new Point3d(curLine.OffsetStartPosition.X, curLine.OffsetStartPosition.Y, lastHorizontal.OffsetEndPosition.Z);
                return;
            }

            // Both offset legs are treated as infinite 2D lines and cut where they cross. If the
            // earlier leg lies on y = c and the new one on x = k, both end at (k, c), so the
            // corner closes without a gap or overlap.
            var point2d = TryGetSingleIntersectionPoint(lastHorizontal.OffsetLine2d, curLine.OffsetLine2d);
            if (point2d == null)
                return;

            curLine.OffsetStartPosition = new Point3d(point2d.Value.X, point2d.Value.Y, curLine.OffsetStartPosition.Z);
            lastHorizontal.OffsetEndPosition = new Point3d(point2d.Value.X, point2d.Value.Y, lastHorizontal.OffsetEndPosition.Z);
        }

        private HorizontalLineSegment TryFindPrevHorizontalLineSegment(MultiLineSegment lineSegment)
        {
            var prev = lineSegment.Prev;
            while (prev != null)
            {
                if (prev is HorizontalLineSegment horizontalLineSegment)
                    return horizontalLineSegment;

                prev = prev.Prev;
            }

            return null;
        }

        private Point2d? TryGetSingleIntersectionPoint(Line2d prevLine2d, Line2d curline2d)
        {
            // Null, or more than one point, means there is no usable corner, and the ends are left
            // alone.
            var point2dArray = prevLine2d.IntersectWith(curline2d);
            
            if (point2dArray == null)
                return null;
            
            if (point2dArray.Length == 1)
                return point2dArray[0];
            
            return null;
        }

        public bool AddNewElevation(double newElevation)
        {
            // The height is stored first, so the Init that follows a false return already uses it.
            _elevation = newElevation;
            
            // With no segment yet, or a segment with no predecessor, nothing can be linked, so
            // false is returned.
            var newLeaderEnd = _lineSegments.LastOrDefault();
            if (newLeaderEnd == null)
                return false;
            var lastLineSegment = newLeaderEnd.Prev;
            if (lastLineSegment == null)
                return false;

            var lastVerticalLine = lastLineSegment as VerticalLineSegment;
            // A second height change on the same open segment replaces the earlier vertical link
            // instead of stacking another one.
            if (lastVerticalLine != null)
            {
                lastLineSegment = lastVerticalLine.Prev;
                _lineSegments.Remove(lastVerticalLine);
            }

            // The vertical runs from the end of the previous leg at the old height to the start of
            // the open leg at the new height, for both the leader and the offset line.
            var lastLeaderPos = lastLineSegment.LeaderEndPosition;
            var lastLeaderEndPos = MoveToCurrentElevation(newLeaderEnd.LeaderStartPosition);
            var lastOffsetPos = lastLineSegment.OffsetEndPosition;
            var lastOffsetEndPos = MoveToCurrentElevation(newLeaderEnd.OffsetStartPosition);
            
            // Only the leader start is moved here; the offset start is recomputed from the leader
            // positions on the next update.
            newLeaderEnd.LeaderStartPosition = MoveToCurrentElevation(newLeaderEnd.LeaderStartPosition);

            var segment = new VerticalLineSegment(lastLeaderPos, lastLeaderEndPos, lastOffsetPos, lastOffsetEndPos, _distance, _color, _layerId, lastLineSegment);
            // The open segment is taken out and re-added, so in list order the vertical sits
            // between it and the previous leg, matching the Prev chain.
            _lineSegments.Remove(newLeaderEnd);
            _lineSegments.Add(segment);
            _lineSegments.Add(newLeaderEnd);
            newLeaderEnd.Prev = segment;
            return true;
        }
    }
}
