/*
 * Drives several parallel routes at once while the cursor moves. The constructor makes one
 * MultiLineItem per distance, all starting at the same point and at the elevation read then.
 * UpdatePosition feeds every accepted cursor point to all items. When the elevation reported by
 * the delegate changes, it has each item insert a vertical link. StatNextLine ends the current
 * leg, and GetCadLinesToInsert turns the finished segments into CAD lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Services.Trace
{
    public class MultiLineCreationService
    {
        private readonly GetElevationDelegate _getElevationDelegate;

        private readonly MultiLineItem _leaderLine;
        private readonly List<MultiLineItem> _multiLineItemList;

        private double _currentElevation;
        private double? _prevElevation;
        private readonly Tolerance _pointEqualTolerance = new Tolerance(0.001, 0.001);

        /// <summary>
        /// layerId and colors are read with the same index as distances, so both must be at least
        /// as long. The item with a distance of exactly 0 becomes the leader. With several such
        /// items the last one wins; with none, StatNextLine returns the default point.
        /// </summary>
        public MultiLineCreationService(Point3d startPoint, string[] layerId, double[] distances, Color[] colors, GetElevationDelegate getElevationDelegate)
        {
            _multiLineItemList = new List<MultiLineItem>();
            _getElevationDelegate = getElevationDelegate;
            _currentElevation = _getElevationDelegate();
            
            for (int i = 0; i < distances.Length; i++)
            {
                var multiLineItem = new MultiLineItem(startPoint, distances[i], colors[i], layerId[i], _currentElevation);
                _multiLineItemList.Add(multiLineItem);
                if (distances[i] == 0)
                    _leaderLine = multiLineItem;
            }
        }

        public IEnumerable<MultiLineSegment> MultiLineSegments => _multiLineItemList.SelectMany(m => m.MultiLineSegments);

        public IEnumerable<CadLine> GetCadLinesToInsert(double drawingScale)
        {
            var cadLines = new List<CadLine>();
            foreach (var multiLineItem in _multiLineItemList)
            {
                var multiLineSegments = multiLineItem.MultiLineSegments;
                // Last throws when an item has no segments yet, for example right after
                // construction. The last segment is the one still following the cursor, so it is
                // left out.
                var lastMultiLineSegment = multiLineSegments.Last();
                foreach (var multiLineSegment in multiLineSegments)
                {
                    if (multiLineSegment == lastMultiLineSegment)
                        continue;

                    // Both offset points pass through DivideBy with drawingScale before the
                    // comparison and the output. Segments whose converted ends coincide within
                    // 0.001 are dropped.
                    var offsetStartPosition = multiLineSegment.OffsetStartPosition.DivideBy(drawingScale);
                    var offsetEndPosition = multiLineSegment.OffsetEndPosition.DivideBy(drawingScale);

                    if (offsetStartPosition.IsEqualTo(offsetEndPosition, _pointEqualTolerance))
                        continue;

                    var cadLine = new CadLine(multiLineSegment.OffsetStartPosition.DivideBy(drawingScale), multiLineSegment.OffsetEndPosition.DivideBy(drawingScale))
                    {
                        LayerID = multiLineSegment.LayerId
                    };
                    cadLines.Add(cadLine);
                }
            }

            return cadLines;
        }

        private Point3d MoveToCurrentElevation(Point3d point, double elevation)
        {
            return new Point3d(point.X, point.Y, elevation);
        }

        public void UpdatePosition(Point3d point)
        {
            var elevation = _getElevationDelegate();
            // The first call seeds the previous height with the current reading.
            if (_prevElevation == null)
                _prevElevation = elevation;

            var curZ = point.Z;
            // Only points at the current height, at zero, or at the previous height, each within
            // 0.01, move the routes; points at other heights are ignored. Accepted points are set
            // to the freshly read elevation.
            if (Math.Abs(curZ - _currentElevation) < 0.01
                || Math.Abs(0 - curZ) < 0.01
                || Math.Abs(curZ - _prevElevation.Value) < 0.01)
            {
                point = MoveToCurrentElevation(point, elevation);
                foreach (var multiLineItem in _multiLineItemList)
                    multiLineItem.UpdatePosition(point);
            }

            // The cursor point has already been applied at the new height. AddNewElevation then
            // lifts the start of the open segment and links it to the previous leg with a vertical
            // piece. If any item has no earlier segment to link to, every item restarts from the
            // start point.
            if (Math.Abs(elevation - _currentElevation) > 0.001)
            {
                _prevElevation = _currentElevation;
                _currentElevation = elevation;

                var allElevationsAdded = true;
                foreach (var multiLineItem in _multiLineItemList)
                    if(!multiLineItem.AddNewElevation(_currentElevation))
                        allElevationsAdded = false;

                if (!allElevationsAdded)
                    foreach (var multiLineItem in _multiLineItemList)
                        multiLineItem.Init();
            }
        }

        public Point3d StatNextLine()
        {
            var point3d = new Point3d();
            foreach (var multiLineItem in _multiLineItemList)
            {
                // Each item restarts at the end of its last segment; only the leader's restart
                // point is returned.
                var prevPoint = multiLineItem.StartNextLine();
                if (multiLineItem == _leaderLine)
                    point3d = prevPoint;
            }

            return point3d;
        }
    }
}
