/*
 * Polyline primitive backed by a PolylineCurve3d whose fit points are its vertices. Queries read
 * the vertices back through FitPointAt. TransformBy and AssignScaleData replace the whole curve
 * with one built from new points instead of editing it. Area uses the shoelace formula on X and Y,
 * and the scale-aware area and boundary divide by a document scale factor. Scaling follows
 * InitScaleData, then MultiplyScaleData or DivideScaleData, then AssignScaleData, and the hatch
 * scale travels with the points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadPolyLine : CadGraphicObject, ISupportsFiltering
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Polyline;
        
        private string _hatchPattern;

        public PolylineCurve3d PolylineCurve3d { get; set; }

        private Tolerance _tolerance = new Tolerance(0.001, 0.001);  // default value 

        /// <summary>
        /// The defaults are the pattern name "None" and hatch scale 1; the point constructors chain
        /// here, so they always start from these values.
        /// </summary>
        public CadPolyLine()
        {
            _hatchPattern = "None";
            HatchScale = 1;
        }

        public CadPolyLine(params Point3d[] points) :this()
        {
            // Fewer than two points are rejected before any curve is built, the same rule IsValid
            // and Validate enforce later.
            if (points.Length < 2)
            {
                throw new ArgumentOutOfRangeException("Eine Polylinie muss aus mindestens 2 Punkten bestehen.");
            }
            
            SetPoints(points);
        }

        public CadPolyLine(Point3dCollection points) : this()
        {
            if (points.Count < 2)
            {
                throw new ArgumentOutOfRangeException("Eine Polylinie muss aus mindestens 2 Punkten bestehen.");
            }
            
            SetPoints(points);
        }

        /// <summary>
        /// Copies the box's shape to a new top-left position by adding each corner's offset from
        /// the box's top-left. For example, take corners TopLeft (0,10), TopRight (5,10),
        /// BottomRight (5,0) and BottomLeft (0,0), with pointTopLeft at (100,100). The vertices
        /// become (100,100), (105,100), (105,90) and (100,90).
        /// </summary>
        public CadPolyLine(Point3d pointTopLeft, BoundingBox boundingBox) : this()
        {
            Point3d[] points = new Point3d[4];
            points[0] = pointTopLeft;
            points[1] = pointTopLeft + (boundingBox.TopRight - boundingBox.TopLeft);
            points[2] = pointTopLeft + (boundingBox.BottomRight - boundingBox.TopLeft);
            points[3] = pointTopLeft + (boundingBox.BottomLeft - boundingBox.TopLeft);

            SetPoints(points);
        }

        public virtual string HatchPattern
        {
            get { return _hatchPattern; }
            set { _hatchPattern = value; }
        }

        public double HatchScale { get; set; }

        public override Point3d CenterPoint
        {
            get { return PolylineCurve3d.GetCenterpoint(); }
        }

        public void SetPoints(params Point3d[] points)
        {
            Point3dCollection pointCollection = new Point3dCollection();
            foreach (Point3d point in points)
            {
                pointCollection.Add(point);
            }

            SetPoints(pointCollection);
        }

        public void SetPoints(Point3dCollection pointList)
        {
            PolylineCurve3d = new PolylineCurve3d(pointList);
        }

        public override BoundingBox GetBoundingBox()
        {
            // Starts the box at the first vertex and grows it by each further one, so at least one
            // vertex is required.
            var resultBox = new BoundingBox(PolylineCurve3d.FitPointAt(0));
            for (int i = 1; i < PolylineCurve3d.NumberOfFitPoints; ++i)
            {
                resultBox.Add(PolylineCurve3d.FitPointAt(i));
            }

            return resultBox;
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Transforms each vertex before adding it, which gives the box around the moved
            // vertices without changing this polyline.
            var resultBox = new BoundingBox(PolylineCurve3d.FitPointAt(0).TransformBy(transformation));
            for (int i = 1; i < PolylineCurve3d.NumberOfFitPoints; ++i)
            {
                resultBox.Add(PolylineCurve3d.FitPointAt(i).TransformBy(transformation));
            }

            return resultBox;
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            Point3dCollection newPoints = new Point3dCollection();
            for (int i = 0; i < PolylineCurve3d.NumberOfFitPoints; ++i)
            {
                Point3d point3d = PolylineCurve3d.FitPointAt(i);
                Point3d transformedPoint = point3d.TransformBy(transformMatrix);
                newPoints.Add(transformedPoint);
            }

            PolylineCurve3d = new PolylineCurve3d(newPoints);
        }

        /// <summary>
        /// Unlike the override below, this overload passes the caller's tolerance to IsOn instead
        /// of using the library's default.
        /// </summary>
        public bool IsPointOn(Point3d point, Tolerance tolerance)
        {
            return PolylineCurve3d.IsOn(point, tolerance);
        }

        public override bool IsPointOn(Point3d point)
        {
            return PolylineCurve3d.IsOn(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return PolylineCurve3d.IsPointInside(point, tolerance);
        }

        /// <summary>
        /// Returns a new array on each call, so editing it does not change the curve until it is
        /// passed to SetPoints.
        /// </summary>
        public Point3d[] GetPoints()
        {
            Point3d[] resultArray = new Point3d[PolylineCurve3d.NumberOfFitPoints];
            for (int i = 0; i < PolylineCurve3d.NumberOfFitPoints; ++i)
            {
                resultArray[i] = PolylineCurve3d.FitPointAt(i);
            }

            return resultArray;
        }

        public override string ToStringSubClassInfo()
        {
            string result = $"Graphic Object={"CadPolyLine"}\n";

            for (int i = 0; i < PolylineCurve3d.NumberOfFitPoints; ++i)
            {
                Point3d p = PolylineCurve3d.FitPointAt(i);
                result += $"Point Nr{i}={p.X:f0},{p.Y:f0},{p.Z:f0}\n";
            }

            return result;
        }

        public struct ScaleData
        {
            public Point3d[] _pointArray;
            public int _numberOfPoints;
            public double scaleFactor;
        }

        public ScaleData _scaleData;

        public override void InitScaleData()
        {
            // Buffers the vertex count, the vertices and the hatch scale, so the multiply and
            // divide steps work on copies until AssignScaleData.
            _scaleData._numberOfPoints = PolylineCurve3d.NumberOfFitPoints;

            _scaleData._pointArray = new Point3d[(_scaleData._numberOfPoints)];
            for (int i = 0; i < _scaleData._numberOfPoints; ++i)
            {
                _scaleData._pointArray[i] = PolylineCurve3d.FitPointAt(i);
            }

            _scaleData.scaleFactor = HatchScale;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // Scales each vertex about the origin and the hatch scale by the same factor, so the
            // hatching keeps its size relative to the outline. Multiplying by 2 and then dividing
            // by 2 restores the values. With the flag set nothing changes.
            if (!DoNotUseAdapterScaleFactor)
            {
                for (int i = 0; i < _scaleData._numberOfPoints; ++i)
                {
                    _scaleData._pointArray[i] = _scaleData._pointArray[i].MultiplyBy(scaleFactor);
                }

                _scaleData.scaleFactor *= scaleFactor;
            }
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (!DoNotUseAdapterScaleFactor)
            {
                for (int i = 0; i < _scaleData._numberOfPoints; ++i)
                {
                    _scaleData._pointArray[i] = _scaleData._pointArray[i].DivideBy(scaleFactor);
                }

                _scaleData.scaleFactor /= scaleFactor;
            }
        }

        public override void AssignScaleData()
        {
            // InitScaleData must run first; otherwise the buffered array is null and SetPoints
            // fails when it enumerates it.
            SetPoints(_scaleData._pointArray);
            HatchScale = _scaleData.scaleFactor;
        }

        public double GetArea()
        {
            // Only X and Y reach the area calculation, so the result is the area of the outline
            // projected onto the XY plane.
            List<Point3d> points = new List<Point3d>();

            for (int i = 0; i < PolylineCurve3d.NumberOfFitPoints; ++i)
            {
                Point3d point3d = PolylineCurve3d.FitPointAt(i);
                points.Add(point3d);
            }

            double[] x = points.Select(p => p.X).ToArray();
            double[] y = points.Select(p => p.Y).ToArray();

            return CalculatePolygonArea(x, y);
        }

        public double GetArea(double documentScaleFactor)
        {
            // Converts a drawing-unit area by dividing by the squared scale factor: an area of
            // 40000 with factor 100 gives 4.
            return GetArea() * Math.Pow((1 / documentScaleFactor), 2);
        }

        public double GetBoundary(double documentScaleFactor)
        {
            // Curve length divided by the scale factor, so a length of 500 with factor 100 gives
            // 5.
            return PolylineCurve3d.Length() / documentScaleFactor;
        }

        public override bool IsValid()
        {
            return PolylineCurve3d.NumberOfFitPoints >= 2;
        }

        /// <summary>
        /// Prüft ob dieses CadObjekt in der übergebenen Datei gültig ist. Ein CadObjekt darf
        /// (logisch gesehen) nur in einer Datei vorkommen.
        /// </summary>
        /// <param name="cadDocument"></param>
        public override void Validate(IDrawing cadDocument)
        {
            base.Validate(cadDocument);

            if (!IsValid())
            {
                throw new Common.Exceptions.InvalidUserOperationException(
                    "Das Objekt kann nicht gespeichert werden, da eine Polylinie mindestens zwei " +
                    "Punkte beinhalten muss.", false);
            }
        }
        
        //https://mathworld.wolfram.com/PolygonArea.html
        private double CalculatePolygonArea(double[] x, double[] y)
        {
            
            // Null input or fewer than three points yields 0, so a valid two-point polyline has no
            // area.
            if (x == null || y == null) return 0;
            var numpoints = Math.Min(x.Length, y.Length);
            if (numpoints < 3) return 0; // Minimum three points required

            double area = 0;
            for (int i = 0; i < numpoints; ++i)
            {
                // The modulo wraps the last vertex to the first, which closes the polygon without
                // a repeated start point. For the square (0,0), (2,0), (2,2), (0,2), only the step
                // from (2,2) to (0,2) adds anything: (2+2)*(2-0) = 8, and halving gives 4.
                int next = (i + 1) % numpoints;
                area += (y[i] + y[next]) * (x[i] - x[next]);
            }

            // The absolute value makes the result the same for clockwise and counterclockwise
            // vertex order.
            return Math.Abs(area / 2);
        }

        
    }
}
