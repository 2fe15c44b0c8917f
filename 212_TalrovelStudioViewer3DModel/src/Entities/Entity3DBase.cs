/*
 * Shared base for viewer entities. Each one holds a SolidKit3D Shape, a position, a material and
 * an arbitrary associated Object. The Create methods build the Shape from double-precision
 * arguments narrowed to float and then rebuild the normals. The protected fields carry CSG output
 * that CalcCsg resets and Draw in derived classes fills in and reads. Static and internal helpers
 * turn CAD polygons of vertical and horizontal building parts into extruded polygon shapes and
 * place them.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using SolidKit;
using SolidKit3D;
using SolidKit3D.Drawing;
using Teigha.Geometry;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public abstract class Entity3DBase
    {
        /// <summary>
        /// Normals of the plain Shape, rebuilt by every Create method. They are separate from
        /// _ResultNormals, which belong to the CSG result.
        /// </summary>
        private VectorList normals;

        /// <summary>
        /// Origin id per triangle of _ResultShape. It is null when no child was merged or a merge
        /// failed.
        /// </summary>
        protected TrianglesOriginInfo _TrianglesOriginInfos;
        protected Shape _ResultShape;
        protected Shape.TriangleGroups _AttributeGroups;
        /// <summary>
        /// Status of the latest CSG step, shared between CalcCsg and the retry logic in Entity3D.
        /// </summary>
        protected CSGOperation.CSGCreateResult _CsgOperationResult;

        public abstract void Draw(bool queryingObjectPosInfo);

        /// <summary>
        /// Narrows each coordinate to float, so large CAD coordinates lose precision.
        /// </summary>
        private Point GetSolidPoint(Point3d p)
        {
            Point pnt;
            pnt.x = (float)p.X;
            pnt.y = (float)p.Y;
            pnt.z = (float)p.Z;
            return pnt;
        }

        private ObjectPosInfo _Position = new ObjectPosInfo();
        /// <summary>
        /// Starts as an empty list rather than null. Draw computes normals only after CalcCsg has
        /// set this to null.
        /// </summary>
        protected VectorList _ResultNormals = new VectorList();

        public ObjectPosInfo Position
        {
            get => _Position;
            set => _Position = value;
        }

        public SolidKit3D.Drawing.Material Material { get; set; }

        public Shape Shape { get; set; }

        public object Object { get; set; }

        /// <summary>
        /// Requires Shape to be non-null; only CreatePolygon checks for a null shape before calling
        /// this.
        /// </summary>
        private void CreateNormals()
        {
            normals = new VectorList();
            Shape.CalculateNormals( normals, NormalMapping.PerVertexAndTriangle );
        }

        /// <summary>
        /// Erzeugung des Shapes mit einem Polygon
        /// </summary>
        public void CreatePolygon(Point2d[] polygon, double depth)
        {
            // The outline is placed in the XY plane at z = 0 and extruded by depth.
            Point[] points = new Point[polygon.Length];
            for (int i = 0; i < polygon.Length; i++)
            {
                points[i] = new Point((float)polygon[i].X, (float)polygon[i].Y, 0.0f);
            }

            Shape = SolidKit3D.Shape.CreatePolygon(points, (float)depth);
            if (Shape != null)
            {
                CreateNormals();
            }
        }

        public void CreateBox(Point3d p1, Point3d p2)
        {
            Shape = SolidKit3D.Shape.CreateBox( GetSolidPoint( p1 ), GetSolidPoint( p2) );
            CreateNormals();
        }

        public void CreateBox(double width, double height, double depth)
        {
            Shape = SolidKit3D.Shape.CreateBox( (float)width, (float)height, (float)depth );
            CreateNormals();
        }

        public void CreateCone( double height, double bottomRadius, double upperRadius )
        {
            Shape = SolidKit3D.Shape.CreateCone( (float)height, (float)bottomRadius, (float)upperRadius );
            CreateNormals();
        }

        public void CreateCone(double height, double bottomRadius, double upperRadius, int divisionCount )
        {
            Shape = SolidKit3D.Shape.CreateCone((float)height, (float)bottomRadius, (float)upperRadius, divisionCount);
            CreateNormals();
        }

        public void CreateCone(double height, double bottomRadius, double upperRadius, int divisionCount, bool open)
        {
            Shape = SolidKit3D.Shape.CreateCone((float)height, (float)bottomRadius, (float)upperRadius, divisionCount, open);
            CreateNormals();
        }

        public void CreateCylinder(double height, double radius)
        {
            Shape = SolidKit3D.Shape.CreateCylinder((float)height, (float)radius);
            CreateNormals();
        }

        public void CreateCylinder(double height, double radius, int divisionCount)
        {
            Shape = SolidKit3D.Shape.CreateCylinder((float)height, (float)radius, divisionCount);
            CreateNormals();
        }

        public void CreateCylinder(double height, double radius, int divisionCount, bool open)
        {
            Shape = SolidKit3D.Shape.CreateCylinder((float)height, (float)radius, divisionCount, open);
            CreateNormals();
        }

        public void CreateSphere(double radius)
        {
            Shape = SolidKit3D.Shape.CreateSphere((float)radius);
            CreateNormals();
        }

        public void CreateSphere(double radius, int stacks)
        {
            Shape = SolidKit3D.Shape.CreateSphere((float)radius, stacks);
            CreateNormals();
        }

        public void CreateSphere(double radius, int stacks, int slices)
        {
            Shape = SolidKit3D.Shape.CreateSphere((float)radius, stacks, slices);
            CreateNormals();
        }

        public void CreateTorus(double majorRadius, double minorRadius)
        {
            Shape = SolidKit3D.Shape.CreateTorus((float)majorRadius, (float)minorRadius);
            CreateNormals();
        }

        public void CreateTorus(double majorRadius, double minorRadius, int majorSlices )
        {
            Shape = SolidKit3D.Shape.CreateTorus((float)majorRadius, (float)minorRadius, majorSlices );
            CreateNormals();
        }

        public void CreateTorus(double majorRadius, double minorRadius, int majorSlices, int minorSlices)
        {
            Shape = SolidKit3D.Shape.CreateTorus((float)majorRadius, (float)minorRadius, majorSlices, minorSlices );
            CreateNormals();
        }

        public void CreateTorus(double majorRadius, double minorRadius, int majorSlices, int minorSlices, double springShift)
        {
            Shape = SolidKit3D.Shape.CreateTorus((float)majorRadius, (float)minorRadius, majorSlices, minorSlices, (float)springShift );
            CreateNormals();
        }

        public void CreateTorus(double majorRadius, double minorRadius, int majorSlices, int minorSlices, double springShift, bool open)
        {
            Shape = SolidKit3D.Shape.CreateTorus((float)majorRadius, (float)minorRadius, majorSlices, minorSlices, (float)springShift, open);
            CreateNormals();
        }

        /// <summary>
        /// Sets the translation, then rotates one axis at a time in X, Y, Z order, converting each
        /// angle from radians to degrees. SetPositionZYX runs the same steps in the reverse order.
        /// </summary>
        public void SetPositionXYZ(Vector3d translation, double rotationX, double rotationY, double rotationZ)
        {
            // The matrix transforms the object from object space to world space.
            Matrix4x4f matrix = Matrix4x4f.IdentityMatrix;
            Position.ObjectToWorld(ref matrix);
            Position.Translation = new Point((float)translation.X, (float)translation.Y, (float)translation.Z);
            Position.RotateAroundAxis( new Vector( 0, 0, 1 ), new Vector( (float)CadMath.RadToDeg( rotationX ), 0, 0 ) );
            Position.RotateAroundAxis( new Vector( 0, 0, 1 ), new Vector( 0, (float)CadMath.RadToDeg( rotationY ), 0 ) );
            Position.RotateAroundAxis( new Vector( 0, 0, 1 ), new Vector( 0, 0, (float)CadMath.RadToDeg( rotationZ ) ) );
        }

        public void SetPositionZYX(Vector3d translation, double rotationZ, double rotationY, double rotationX)
        {
            // The matrix transforms the object from object space to world space.
            Matrix4x4f matrix = Matrix4x4f.IdentityMatrix;
            Position.ObjectToWorld(ref matrix);
            Position.Translation = new Point((float)translation.X, (float)translation.Y, (float)translation.Z);
            Position.RotateAroundAxis(new Vector(0, 0, 1), new Vector(0, 0, (float)CadMath.RadToDeg(rotationZ)));
            Position.RotateAroundAxis(new Vector(0, 0, 1), new Vector(0, (float)CadMath.RadToDeg(rotationY), 0));
            Position.RotateAroundAxis(new Vector(0, 0, 1), new Vector((float)CadMath.RadToDeg(rotationX), 0, 0));

        }

        /// <summary>
        /// Overrides must call this first so that stale normals and origin ids are not reused.
        /// </summary>
        public virtual void CalcCsg()
        {
            _ResultNormals = null;
            _TrianglesOriginInfos = null;
        }

        /// <summary>
        /// Projects the first and last polygon points onto XY, takes the direction between them and
        /// rotates it 90° about Z. For example, first (0,0) and last (4,0) give (4,0,0), which
        /// rotates to (0,4,0) and normalizes to (0,1,0).
        /// </summary>
        public static Vector3d GetVertikalesBauteilNormalVector(Point3d[] polygon)
        {
            var direction1 = new Vector3d(polygon[0].X, polygon[0].Y, 0.0);
            var direction2 = new Vector3d(polygon[polygon.Length - 1].X, polygon[polygon.Length - 1].Y, 0.0);
            var v = new Vector3d(direction2.X - direction1.X, direction2.Y - direction1.Y, 0.0);
            return v.RotateBy(Math.PI/2.0, Vector3d.ZAxis).GetNormal();
        }

        /// <summary>
        /// CadMath.GetRotation returns degrees for the normal's XY direction against the Y axis;
        /// the result is converted to radians.
        /// </summary>
        public static double GetVertikalesBauteilZRotation(Vector3d vNormal)
        {
            return CadMath.DegToRad(CadMath.GetRotation(new Vector2d(vNormal.X, vNormal.Y), Vector2d.YAxis));
        }

        /// <summary>
        /// Polygon Punkte die in der Outline Flucht liegen entfernen
        /// </summary>
        private void EntfernePunkteDieAufKanteLiegen(ref Point2d[] polyline2d)
        {
            List<Point2d> polyline = new List<Point2d>();
            foreach (var polylineVert in polyline2d)
            {
                polyline.Add(polylineVert);
            }

            int koinzidenz = 0;
            // After a removal the index is not advanced, because the new triple at that position
            // must be tested again. The list shrinks, so the loop ends.
            while (koinzidenz < polyline.Count)
            {
                var index0 = (koinzidenz + 0) % polyline.Count;
                var index1 = (koinzidenz + 1) % polyline.Count;
                var index2 = (index1 + 1) % polyline.Count;

                if (new LineSegment2d(polyline[index0], polyline[index2]).IsOn(polyline[index1], HeizlastTolerance.Instance.Tolerance))
                {
                    polyline.RemoveAt(index1);
                }
                else
                {
                    koinzidenz++;
                }
            }
            polyline2d = polyline.ToArray();
        }

        /// <summary>
        /// Unfolds a wall polygon into 2D. x is the unsigned horizontal distance from the first
        /// point, and y is the height above it. For example, first (0,0,0) and point (3,4,2) become
        /// (5,2). The outline is then extruded by dicke.
        /// </summary>
        internal void CreateVertikalesBauteilGeometry(Point3d[] polygon, double dicke)
        {
            Point2d[] polyline2d = new Point2d[polygon.Length];
            for (int i = 0; i < polyline2d.Length; i++)
            {
                var x = polygon[i].X - polygon[0].X;
                var y = polygon[i].Y - polygon[0].Y;
                polyline2d[i] = new Point2d(Math.Sqrt(x * x + y * y), polygon[i].Z - polygon[0].Z);
            }

            EntfernePunkteDieAufKanteLiegen(ref polyline2d);

            CreatePolygon(polyline2d, dicke);
        }

        internal void BuildHorizontalesBauteilGeometry(HorizontalesBauteilEntity horizontalesBauteilEntity, Point2d[] polyline2d)
        {
            var polyline = new Point2d[polyline2d.Length];
            for (int i = 0; i < polyline.Length; i++)
            {
                // Shifts the outline so its first point is the origin; SetPositionZYX below moves
                // it back to that point's XY.
                polyline[i] = new Point2d(polyline2d[i].X - polyline2d[0].X, polyline2d[i].Y - polyline2d[0].Y);
            }

            CreatePolygon(polyline, 0.01);

            // Hier die Decke um 1cm in z-Richtung verschieben (Z-Fighting).
            var zOffset = horizontalesBauteilEntity is DeckeEntity || horizontalesBauteilEntity is VirtuelleDeckeEntity ? horizontalesBauteilEntity.Z - 0.01 : horizontalesBauteilEntity.Z;

            // For example, a ceiling with first point (2,3) and Z 2.5 ends up placed at
            // (2,3,2.49).
            SetPositionZYX(new Vector3d(polyline2d[0].X, polyline2d[0].Y, zOffset), 0, 0, 0);
        }
    }
}
