/*
 * Axis-aligned box kept as two corners, BottomLeft and TopRight, from which every other corner,
 * midpoint and size is derived. The constructors and Add sort coordinates with per-axis min/max,
 * so after them BottomLeft holds the smaller X, Y and Z. The scale and transform methods store the
 * two mapped corners as they come. Containment, overlap and the edge-point queries look only at X
 * and Y, and work from a CadPolyLine or edge midpoints built from AsPointArray. Geometric
 * operations return new boxes, while both Add overloads grow this instance in place.
 */
namespace Talrovel.Core.CadApi.GraphicPrimitives
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;

  using Talrovel.Core.CadApi.TeighaExtensions;

  using Teigha.Geometry;

  using VectorDraw.Geometry;

  [DebuggerDisplay("({TopLeft.X}, {TopLeft.Y}, {TopLeft.Z}), ({BottomRight.X}, {BottomRight.Y}, {BottomRight.Z})")]
  public class BoundingBox
  {
    /// <summary>
    /// Both corners stay at the default Point3d, the origin, so the box is both IsEmpty and IsZero,
    /// and a later Add keeps the origin inside the result.
    /// </summary>
    public BoundingBox()
    {
    }

    public BoundingBox(double width, double height)
    {
      BottomLeft = Point3d.Origin;
      TopRight = new Point3d(width, height, 0.0);
    }

    public BoundingBox(Point3d p1, Point3d p2)
    {
      // Any two opposite corners work: (5,1,0) and (2,4,0) give BottomLeft (2,1,0) and TopRight
      // (5,4,0).
      BottomLeft = GetMinimumPoint(p1, p2);
      TopRight = GetMaximumPoint(p1, p2);
    }

    public BoundingBox(Point3d p1)
    {
      // A degenerate box of one point; IsEmpty stays true until Add widens it.
      BottomLeft = TopRight = p1;
    }

    public BoundingBox(Point3d centerPoint, double width, double height)
    {
      // Half sizes on X and Y only, so both corners keep the center's Z: center (10,10), width 4,
      // height 2 gives (8,9) and (12,11).
      Vector3d offsetVector = new Vector3d(width * 0.5, height * 0.5, 0);
      BottomLeft = centerPoint.Subtract(offsetVector);
      TopRight = centerPoint.Add(offsetVector);
    }

    public Point3d TopLeft
    {
      get
      {
        // Derived from BottomLeft, so it carries BottomLeft's Z rather than TopRight's;
        // BottomRight is built the same way.
        return BottomLeft.Add(new Vector3d(0, Height, 0));
      }
    }

    public Point3d TopRight { get; private set; }

    public Point3d TopCenter
    {
      get
      {
        return new LineSegment3d(TopLeft, TopRight).MidPoint;
      }
    }
    public Point3d BottomLeft { get; private set; }
    public Point3d BottomRight
    {
      get
      {
        return BottomLeft.Add(new Vector3d(Width, 0, 0));
      }
    }

    public Point3d BottomCenter
    {
      get
      {
        return new LineSegment3d(BottomLeft, BottomRight).MidPoint;
      }
    }

    public Point3d LeftCenter
    {
      get
      {
        return new LineSegment3d(BottomLeft, TopLeft).MidPoint;
      }
    }

    public Point3d RightCenter
    {
      get
      {
        return new LineSegment3d(BottomRight, TopRight).MidPoint;
      }
    }
    public Point3d CenterPoint
    {
      get
      {
        return new LineSegment3d(BottomLeft, TopRight).MidPoint;
      }
    }
    public double Width
    {
      get
      {
        // Math.Abs keeps the sizes non-negative even when mapped corners leave BottomLeft above or
        // to the right of TopRight.
        return Math.Abs(TopRight.X - BottomLeft.X);
      }
    }
    public double Height
    {
      get
      {
        return Math.Abs(TopRight.Y - BottomLeft.Y);
      }
    }
    public double Depth
    {
      get
      {
        return Math.Abs(TopRight.Z - BottomLeft.Z);
      }
    }

    /// <summary>
    /// Only TopRight turns, about BottomLeft and the Z axis, and the constructor then re-sorts the
    /// corners: (0,0)-(2,1) turned by 90 degrees moves TopRight to (-1,2), giving (-1,0)-(0,2).
    /// </summary>
    public BoundingBox RotateTo(double angleInDegree)
    {
      Point3d pBottomLeft = BottomLeft;
      Point3d pTopRight = TopRight.RotateBy(Globals.DegreesToRadians(angleInDegree), Vector3d.ZAxis, pBottomLeft);
      return new BoundingBox(pBottomLeft, pTopRight);
    }
    /// <summary>
    /// Strict comparison on X and Y only: a box sharing an edge, or a point lying on the border, is
    /// not contained, and Z is ignored.
    /// </summary>
    public bool Contains(BoundingBox smallerBox)
    {
      return BottomLeft.X < smallerBox.BottomLeft.X &&
             BottomLeft.Y < smallerBox.BottomLeft.Y &&
             TopRight.X > smallerBox.TopRight.X &&
             TopRight.Y > smallerBox.TopRight.Y;
    }
    public bool Contains(Point3d point)
    {
      return BottomLeft.X < point.X &&
             BottomLeft.Y < point.Y &&
             TopRight.X > point.X &&
             TopRight.Y > point.Y;
    }
    /// <summary>
    /// Grows this box in place to the per-axis union of both boxes.
    /// </summary>
    public void Add(BoundingBox box)
    {
      BottomLeft = GetMinimumPoint(BottomLeft, box.BottomLeft);
      TopRight = GetMaximumPoint(TopRight, box.TopRight);
    }
    public void Add(Point3d point)
    {
      BottomLeft = GetMinimumPoint(BottomLeft, point);
      TopRight = GetMaximumPoint(TopRight, point);
    }
    /// <summary>
    /// Rebuilt from the shifted center with the current width and height, so both corners take the
    /// center's Z and Depth becomes zero.
    /// </summary>
    public BoundingBox Move(Vector3d vector)
    {
      return new BoundingBox(new Point3d(CenterPoint.X + vector.X, CenterPoint.Y + vector.Y, CenterPoint.Z + vector.Z), Width, Height);
    }
    /// <summary>
    /// True when both corners coincide, so the box has no extent on any axis.
    /// </summary>
    public bool IsEmpty()
    {
      return BottomLeft == TopRight;
    }
    /// <summary>
    /// True only for the degenerate box at the origin, as left by the parameterless constructor.
    /// </summary>
    public bool IsZero()
    {
      Point3d pt = new Point3d(0.0, 0.0, 0.0);
      return BottomLeft == pt && TopRight == pt;
    }
    public CadPolyLine AsPolyLine()
    {
      return new CadPolyLine(AsPointArray().ToList().ToArray());
    }
    public Point3d[] AsPointArray()
    {
      return new[] { BottomLeft, BottomRight, TopRight, TopLeft };
    }
    /// <summary>
    /// Intersects the segment from refPoint to otherPoint with the box edges and returns the first
    /// hit in the polyline's segment order. When the segment crosses no edge, for example when both
    /// points lie inside, the center is returned.
    /// </summary>
    public Point3d GetNearestPointTo(Point3d refPoint, Point3d otherPoint)
    {
      LineSegment3d line = new LineSegment3d(refPoint, otherPoint);
      Point3d? closestPt = AsPolyLine()
          .PolylineCurve3d
          .AsLineSegments()
          .Select(item => new { item, closestPoint = item.GetIntersectionWith(line) })
          .Where( a => a.closestPoint.HasValue)
          .Select( a => a.closestPoint).FirstOrDefault();
      return closestPt.HasValue ? closestPt.Value : CenterPoint;
    }
    /// <summary>
    /// With the center as the far end, a refPoint outside the box yields the point where the line
    /// toward the center enters the box.
    /// </summary>
    public Point3d GetNearestPointTo(Point3d refPoint)
    {
      return GetNearestPointTo(refPoint, CenterPoint);
    }
    /// <summary>
    /// Returns the midpoint of the edge nearest refPoint, not a corner. The modulo closes the loop
    /// so the fourth edge runs from TopLeft back to BottomLeft; the edges are bottom, right, top
    /// and left, and on equal distances the earlier one wins.
    /// </summary>
    public Point3d GetNearestEckPointTo(Point3d refPoint)
    {
      Point3d[] pts = AsPointArray();
      Point3d[] centerPts = new Point3d[pts.Length];
      for (int iPt = 0; iPt < pts.Length; iPt++)
      {
        CadLine line = new CadLine(pts[iPt], pts[(iPt + 1) % 4]);
        centerPts[iPt] = line.CenterPoint;
      }
      return centerPts
        .OrderBy(pt => (pt - refPoint).Length)
        .First();
    }
    public Point3d? GetNearestVerticalConnectionPoint(Point3d refPoint)
    {
      // The horizontal line through the center and the vertical line through refPoint meet at
      // (refPoint.X, CenterPoint.Y). If that point is strictly inside, the segment from it to
      // refPoint crosses the edge directly above or below; otherwise the nearest edge midpoint is
      // used.
      Line3d hor = new Line3d(CenterPoint, Vector3d.XAxis);
      Line3d vert = new Line3d(refPoint, Vector3d.YAxis);
      var pt = hor.GetIntersectionWith(vert);
      if (pt != null && Contains(pt.Value))
      {
        pt = GetNearestPointTo(pt.Value, refPoint);
      }
      else
      {
        pt = GetNearestEckPointTo(refPoint);
      }
      return pt;
    }
    /// <summary>
    /// The object initializer sets the private corners directly without re-sorting, so with a
    /// negative value the corners swap roles; MultiplyBy behaves the same.
    /// </summary>
    public BoundingBox DivideBy(double value)
    {
      return new BoundingBox
      {
        TopRight = TopRight.DivideBy(value),
        BottomLeft = BottomLeft.DivideBy(value)
      };
    }

    public BoundingBox MultiplyBy(double value)
    {
      return new BoundingBox
      {
        TopRight = TopRight.MultiplyBy(value),
        BottomLeft = BottomLeft.MultiplyBy(value)
      };
    }

    /// <summary>
    /// Only the two stored corners are mapped and stored without re-sorting, so after a rotation or
    /// mirror BottomLeft may not hold the minimum coordinates.
    /// </summary>
    public BoundingBox TransformBy(Matrix3d transformation)
    {
      return new BoundingBox
      {
        TopRight = TopRight.TransformBy(transformation),
        BottomLeft = BottomLeft.TransformBy(transformation)
      };
    }

    /// <summary>
    /// value is a factor about the center, not a margin: (0,0)-(4,2) with 2 gives (-2,-1)-(6,3),
    /// and 1 leaves the box unchanged.
    /// </summary>
    public BoundingBox GetInflatedBoundingBox(double value)
    {
      return new BoundingBox
      {
        TopRight = CenterPoint + (TopRight - CenterPoint) * value,
        BottomLeft = CenterPoint + (BottomLeft - CenterPoint) * value
      };
    }
    /// <summary>
    /// Boxes overlap when, on both X and Y, their center distance is at most half the summed sizes;
    /// touching counts, e.g. widths 2 and 2 with centers 2 apart.
    /// </summary>
    public bool HasIntersectionWith(BoundingBox boundingBox)
    {
      return (Math.Abs((CenterPoint - boundingBox.CenterPoint).X) <= (Width + boundingBox.Width) / 2d)
             && (Math.Abs((CenterPoint - boundingBox.CenterPoint).Y) <= (Height + boundingBox.Height) / 2d);
    }

    /// <summary>
    /// Keeps width and height around the shifted center; Depth becomes zero.
    /// </summary>
    public static BoundingBox operator +(BoundingBox box, Vector3d offsetVector)
    {
      return new BoundingBox(box.CenterPoint + offsetVector, box.Width, box.Height);
    }

    protected static Point3d GetMinimumPoint(Point3d p1, Point3d p2)
    {
      return new Point3d(System.Math.Min(p1.X, p2.X), System.Math.Min(p1.Y, p2.Y), System.Math.Min(p1.Z, p2.Z));
    }

    protected static Point3d GetMaximumPoint(Point3d p1, Point3d p2)
    {
      return new Point3d(System.Math.Max(p1.X, p2.X), System.Math.Max(p1.Y, p2.Y), System.Math.Max(p1.Z, p2.Z));
    }
    public LineSegment3d[] GetLineSegments()
    {
      return new LineSegment3d[] { new LineSegment3d(BottomLeft, TopLeft), new LineSegment3d(TopLeft, TopRight), new LineSegment3d(TopRight, BottomRight), new LineSegment3d(BottomRight, BottomLeft) };
    }
    public bool IsPointInside(Point3d point)
    {
      return AsPolyLine().IsPointInside(point, new Tolerance());
    }
    public bool IsPointOn(Point3d point, Tolerance tolerance)
    {
      return AsPolyLine().IsPointOn(point, tolerance);
    }
    public bool IsPointInside(Point3d point, Tolerance tolerance)
    {
      return AsPolyLine().IsPointInside(point, tolerance);
    }
    public BoundingBox GetTranslatedBoundingBox(Point3d oldPosition, Point3d newPosition)
    {
      // Subtracting oldPosition as a vector yields the displacement as a point: moving from (1,1)
      // to (4,3) gives (3,2), which is turned back into a vector for the matrix.
      Point3d displacement = newPosition - oldPosition.GetAsVector();
      Matrix3d translation = Matrix3d.Displacement(displacement.GetAsVector());
      return TransformBy(translation);
    }
    public static BoundingBox MergeBoxes(IEnumerable<BoundingBox> boundingBoxes, double frameWidth)
    {

      // The first box seeds the extremes, so empty input leaves them at zero and the result is a
      // square of side 2*frameWidth around the origin.
      bool first = true;
      double minX = 0;
      double maxX = 0;
      double minY = 0;
      double maxY = 0;
      foreach (BoundingBox box in boundingBoxes)
      {
        if (first)
        {
          minX = box.BottomLeft.X;
          maxX = box.TopRight.X;
          minY = box.BottomLeft.Y;
          maxY = box.TopRight.Y;
          first = false;
        }
        else
        {
          double minXBox = box.BottomLeft.X;
          double maxXBox = box.TopRight.X;
          double minYBox = box.BottomLeft.Y;
          double maxYBox = box.TopRight.Y;

          if (minXBox < minX)
          {
            minX = minXBox;
          }
          if (maxXBox > maxX)
          {
            maxX = maxXBox;
          }
          if (minYBox < minY)
          {
            minY = minYBox;
          }
          if (maxYBox > maxY)
          {
              maxY = maxYBox;
          }
        }
      }
      // The merged box lies at Z = 0, and frameWidth pads every side: (0,0)-(2,2) and (1,-1)-(3,1)
      // with 0.5 give (-0.5,-1.5)-(3.5,2.5).
      var frameBox = new BoundingBox(new Point3d(minX, minY, 0), new Point3d(maxX, maxY, 0));
      return new BoundingBox(new Point3d(frameBox.BottomLeft.X - frameWidth, frameBox.BottomLeft.Y - frameWidth, frameBox.BottomLeft.Z),
        new Point3d(frameBox.TopRight.X + frameWidth, frameBox.TopRight.Y + frameWidth, frameBox.TopRight.Z));
    }

    public override string ToString()
    {
      // Only X and Y of the two stored corners are printed.
      return $"({BottomLeft.X}; {BottomLeft.Y}); ({TopRight.X}; {TopRight.Y})";
    }
  }
}
