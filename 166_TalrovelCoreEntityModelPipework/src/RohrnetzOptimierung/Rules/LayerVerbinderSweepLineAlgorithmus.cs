/*
 * Finds the points where geometry from different layers meets, using the sweep line base class.
 * Callers add lines, each as two linked endpoint items, and single points, with line endpoints
 * rounded to three decimals. They then call CalculateLayerVerbindungsPunkte, which calls
 * PreExecute and Execute and gathers the items marked as layer connections. PreProcessItem flags a
 * line lying fully on another line to be ignored, and ProcessItem marks an endpoint or point that
 * touches geometry on another layer. The marked points come back sorted by X, with adjacent
 * repeats dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
    public class LayerVerbinderSweepLineAlgorithmus : SweepLineAlgorithm<LayerVerbinderSweepLineItem>
    {
        private readonly Talrovel.Core.CadApi.TeighaExtensions.Point3dComparer _pointComparer = new Talrovel.Core.CadApi.TeighaExtensions.Point3dComparer();

        /// <summary>
        /// Decimal places for rounding line endpoints; this matches the 0.001 tolerance the items
        /// use for on-line tests.
        /// </summary>
        private const int Precision = 3;
        Dictionary<string, int> _maxLayerCountToIgnore;

        public LayerVerbinderSweepLineAlgorithmus()
        {
            ConnectedItems = new HashSet<LayerVerbinderSweepLineItem>();
        }

        public HashSet<LayerVerbinderSweepLineItem> ConnectedItems { get; set; }

        public void AddLayerLine(Talrovel.Core.CadApi.GraphicPrimitives.CadLine line, string layerName)
        {
            var startItem = new LayerVerbinderSweepLineItem()
            {
                Point = GetRoundedPoint(line.StartPoint),
                Line = line,
                LayerName = layerName
            };

            var endItem = new LayerVerbinderSweepLineItem()
            {
                Point = GetRoundedPoint(line.EndPoint),
                Line = line,
                LayerName = layerName
            };

            // Each endpoint item links to the item at the other end of the same line.
            startItem.AssociatedItem = endItem;
            endItem.AssociatedItem = startItem;

            _items.Add(startItem);
            _items.Add(endItem);
        }

        public void AddLayerPoint(Point3d point, string layerName)
        {
            var connectionItem = new LayerVerbinderSweepLineItem()
            {
                LayerName = layerName
            };

            connectionItem.SetConnectionPoint(point);
            _items.Add(connectionItem);
        }
        public void SetMaxLayerCountToIgnoreLayerVerbinder(Dictionary<string, int> maxLayerCountToIgnore)
        {
            _maxLayerCountToIgnore = maxLayerCountToIgnore;
        }

        /// <summary>
        /// Rounding makes endpoints that differ only beyond the third decimal identical; for
        /// example, X 2.34567 becomes 2.346.
        /// </summary>
        private Point3d GetRoundedPoint(Point3d point)
        {
            return new Point3d(Math.Round(point.X, Precision), Math.Round(point.Y, Precision), Math.Round(point.Z, Precision));
        }

        public List<Point3d> CalculateLayerVerbindungsPunkte()
        {
            PreExecute();
            Execute();
            // Only items marked during the passes count, and sorting by X puts equal points next
            // to each other.
            var allItems = _items.Where(i => i.IsLayerConnection).ToList().OrderBy(l => l.Point.X).ToArray();
            var result = new List<Point3d>();
            // A single hit is returned directly; with no hits the loop below does not run, and the
            // list is empty.
            if (allItems.Length == 1)
            {
                result.Add(allItems[0].Point);
                return result;
            }

            // The first point is always kept, and each later point only if the comparer finds it
            // different from its predecessor. Example: marked points (1,0), (1,0) and (4,2) yield
            // (1,0) and (4,2).
            for (var i = 0; i < allItems.Length - 1; i++)
            {
                var point = allItems[i].Point;
                var connectionPoint = allItems[i + 1].Point;
                if (i == 0)
                {
                    result.Add(point);
                }
                if (!_pointComparer.Equals(point, connectionPoint))
                {
                    result.Add(connectionPoint);
                }

            }

            return result;
        }
    }

    /// <summary>
    /// One sweep entry: either an endpoint of a layer line (Line set) or a lone layer point (Line
    /// null).
    /// </summary>
    public class LayerVerbinderSweepLineItem : SweepLineItem
    {
        /// <summary>
        /// Points within 0.001 of a segment count as lying on it.
        /// </summary>
        private readonly Tolerance _pointTolerance = new Tolerance(0.001, 0.001);

        public string LayerName { get; set; }

        public bool IsLayerConnection { get; set; } = false;

        public bool Ignore { get; set; }

        /// <summary>
        /// When both endpoints of this item's line lie on the other item's line, this line lies
        /// within the other one. Both items are then set to Ignore, so ProcessItem skips every pair
        /// that involves them. The two endpoint items of one line return early.
        /// </summary>
        public override void PreProcessItem(SweepLineItem item)
        {
            var layerItem = item as LayerVerbinderSweepLineItem;
            if (Line != null && item.Line != null)
            {
                if (Line == layerItem.Line)
                {
                    return;
                }

                // Line ist Punkt auf einer anderen Linie
                if (item.Line.LineSegment3d.IsOn(Line.LineSegment3d.EndPoint) &&
                    item.Line.LineSegment3d.IsOn(Line.LineSegment3d.StartPoint))
                {
                    this.Ignore = true;
                    layerItem.Ignore = true;
                }
            }
        }

        public override void ProcessItem(SweepLineItem item)
        {
            var layerItem = item as LayerVerbinderSweepLineItem;
            if (Ignore || layerItem.Ignore)
            {
                return;
            }
            // Items on the same layer never mark anything.
            if (LayerName != layerItem.LayerName)
            {
                if (Line == null && item.Line == null)
                {
                    // Two lone points are marked only when ComparePoints reports them equal, and
                    // only this item receives the mark.
                    if (ComparePoints(Point, layerItem.Point) == 0)
                    {
                        IsLayerConnection = true;
                    }

                    return;
                }

                // A lone point lying on another layer's line is marked; the line's endpoint item
                // is not.
                if (Line == null && item.Line != null)
                {
                    if (item.Line.LineSegment3d.IsOn(Point, _pointTolerance))
                    {
                        IsLayerConnection = true;
                    }

                    return;
                }

                // Mirror of the case above: the other item is the lone point, so it receives the
                // mark.
                if (Line != null && item.Line == null)
                {
                    if (Line.LineSegment3d.IsOn(item.Point, _pointTolerance))
                    {
                        layerItem.IsLayerConnection = true;
                    }

                    return;
                }

                // This endpoint is tested first; when it lies on the other line, the other
                // endpoint is not checked for this pair.
                if (Line != null && item.Line != null)
                {
                    if (item.Line.LineSegment3d.IsOn(Point, _pointTolerance))
                    {
                        IsLayerConnection = true;
                        return;
                    }
                    if (Line.LineSegment3d.IsOn(item.Point, _pointTolerance))
                    {
                        layerItem.IsLayerConnection = true;
                    }
                }
            }
        }
    }

}
