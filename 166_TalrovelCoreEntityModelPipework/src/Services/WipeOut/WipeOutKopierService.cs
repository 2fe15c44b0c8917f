using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.EntityModel.Pipework.Entities;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services.WipeOut;

/// <summary>
/// Verwaltung und Kopien von CAD Symbolen in einen ausgewählten Bereich.
/// </summary>
public abstract class WipeOutKopierService
{
    #region fields

    private readonly ICadObjectRepository _cadObjects;
    protected readonly ICadEntityRepository EntityRepository;
    protected readonly ICadEditor CadEditor;
    protected readonly IDrawing Drawing;

    #endregion fields

    #region ctor

    protected WipeOutKopierService(ICadEditor cadEditor)
    {
        CadEditor = cadEditor;
        Drawing = cadEditor.Drawing;
        _cadObjects = cadEditor.Drawing.CadObjects;
        EntityRepository = cadEditor.Drawing.GetEntityRepository();
    }

    #endregion ctor

    #region public methods

    public void CutElementsUnderBoundingBox(BoundingBox boundingBoxForCutting)
    {
        // Each pipe touching the box is erased, split or shortened; only split pieces come back
        // here to be added.
        foreach (var containedRohr in EntityRepository
            .GetEntities<RohrsegmentEntity>(boundingBoxForCutting))
        {
            var cadLine = TrimCadLineToOutBox(containedRohr.GetCadObject() as CadLine,
                boundingBoxForCutting);
            foreach (var line in cadLine)
            {
                _cadObjects.Add(line, false);
            }
        }

        var elementsToErase = EntityRepository
          .GetEntities(boundingBoxForCutting)
          .OfType<RohrnetzEntity>()
          .Where(symbol => boundingBoxForCutting.IsPointInside(symbol.GetBoundingBox().CenterPoint))
          .Select(symbol => symbol.Handle)
          .ToList();

        _cadObjects.Erase(elementsToErase);
    }

    /// <summary>
    /// Trims a cadLine to the boundaries of a given Rechteck x and y values
    /// given from the user as "box" or frame selection.
    /// </summary>
    /// <param name="cadLine">The original, to be trimmed cadline.</param>
    /// <returns>An enumeration of lines, trimmed by the bounding box.</returns>
    private IEnumerable<CadLine> TrimCadLineToOutBox(CadLine cadLine, BoundingBox boundingBox)
    {
        var bbox = cadLine.GetBoundingBox();

        // If line lies completely within the bounding box, it shall not be written back and needs erasure.
        if (boundingBox.Contains(bbox))
        {
            // The pipe lies wholly inside, so it is erased and nothing is returned to add back.
            _cadObjects.Erase(cadLine);
            return Enumerable.Empty<CadLine>();
        }

        // If both borders are within the cadLine, it must be devided.
        if (!boundingBox.IsPointInside(cadLine.StartPoint) && !boundingBox.IsPointInside(cadLine.EndPoint))
        {
            var points = GetDistanceSortedPoints(cadLine, boundingBox);
            var list = new List<CadLine>();

            var firstLine = CloneCadLine(cadLine);
            // Points are sorted from the start, so 0..1 is the outer part before the box and 2..3
            // the part after it.
            firstLine.StartPoint = points[0];
            firstLine.EndPoint = points[1];
            list.Add(firstLine);

            // Exactly 4 points means two edge crossings; otherwise only the first outer piece is
            // kept.
            if (points.Length == 4)
            {
                var secondLine = CloneCadLine(cadLine);
                secondLine.StartPoint = points[2];
                secondLine.EndPoint = points[3];
                list.Add(secondLine);
            }

            _cadObjects.Erase(cadLine);
            return list;
        }

        // If a border is within the line segment use the enumeration of the 
        // the Boundingbox for a line to find out which line is interfering
        // with the line segment.
        // Thereby the line segment can be trimmed, until no more box border is
        // interfering.
        foreach (var lineSegment in boundingBox.GetLineSegments())
        {
            var intersectionPoint = lineSegment.IntersectWith(cadLine.LineSegment3d);

            if (intersectionPoint != null)
            {
                // The endpoint inside the box is moved onto the edge it crosses, and the line is
                // updated in place.
                if (boundingBox.IsPointInside(cadLine.StartPoint))
                {
                    cadLine.StartPoint = intersectionPoint[0];
                }
                if (boundingBox.IsPointInside(cadLine.EndPoint))
                {
                    cadLine.EndPoint = intersectionPoint[0];
                }
                _cadObjects.Update(cadLine, false);
            }
        }

        return Enumerable.Empty<CadLine>();
    }

    /// <summary>
    /// Clones an existing CadLine object, as it can not simply copied with "<see cref="MemberwiseClone"/>"
    /// because of the shared object Matrix3D.
    /// </summary>
    /// <param name="orignial">The original object that needs cloning.</param>
    /// <returns>The cloned object.</returns>
    protected CadLine CloneCadLine(CadLine orignial)
    {
        // The start and end points are copied as values, so moving the clone leaves the original
        // unchanged.
        var clone = new CadLine
        {
            StartPoint = orignial.StartPoint,
            EndPoint = orignial.EndPoint,
            LayerID = orignial.LayerID,
            Format = orignial.Format,
            Handle = orignial.Handle,
        };
        clone.AssignXData(orignial);
        return clone;
    }

    /// <summary>
    /// Gets the distance sorted points from a cad line. The first point is nearest.
    /// </summary>
    /// <param name="cadLine">The original, to be trimmed cadline.</param>
    /// <returns>The end points and the intersection points with the bounding box, sorted by distance from the start point.</returns>
    protected Point3d[] GetDistanceSortedPoints(CadLine cadLine, BoundingBox boundingBox)
    {
        // Endpoints get distances 0 and Length; each edge intersection gets its distance from the
        // start point, so sorting gives the order along the line.
        var SortedPoints = new List<PointAndDistance>
        {
            new PointAndDistance(cadLine.StartPoint, 0),
            new PointAndDistance(cadLine.EndPoint, cadLine.Length )
        };

        foreach (var lineSegment in boundingBox.GetLineSegments())
        {
            var intersectionPoint = lineSegment.IntersectWith(cadLine.LineSegment3d);

            if (intersectionPoint != null)
            {
                var distancetest = new LineSegment3d(cadLine.StartPoint, intersectionPoint[0]);
                SortedPoints.Add(new PointAndDistance(intersectionPoint[0], distancetest.Length));
            }
        }

        // A line crossing the box gives 4 points: start, entry, exit, end.
        return SortedPoints.OrderBy(item => item.Distance).Select(item => item.Point).ToArray();
    }

    #endregion public methods

    #region helper classes

    protected class PointAndDistance
    {
        public PointAndDistance(Point3d point, double distance)
        {
            Point = point;
            Distance = distance;
        }

        public Point3d Point { get; }
        public double Distance { get; }
    }

    #endregion helper classes
}
