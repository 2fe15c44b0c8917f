/*
 * Base class for sloped roof components. Flat horizontal components keep one shared Z, but this
 * class stores a full 3D corner for every polygon vertex in Points. CreateZValues or SetZValues
 * fill Points, and GetPoint, GetPointsWithZ and GetNormal read from it. As a result, the normal
 * and the plane come from the actual tilted corners. SetPoint updates one corner and then writes
 * every corner back into the polyline's fit points.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Windows.Media.Media3D;
using System.Linq;
using Talrovel.Common.Exceptions;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    [Serializable]
    [CadEntityRegistration("DachBauteilEntity", "Dach")]
    public class DachBaseEntity : HorizontalesBauteilEntity
    {
        /// <summary>
        /// Neigung in (°)
        /// </summary>
        [DisplayName("Neigung (°)")]
        [Description("Neigung in (°)")]
        [ReadOnly(true)]
        public double Neigung { get; set; }

        [ReadOnly(true)]
        [DisplayName("Eckpunkte (m)")]
        [Description("Eckpunkte in (m)")]
        public Point3D[] Points { get; set; }
        
        /// <summary>
        /// Resizes Points to the polyline's fit-point count. Each fit point keeps its X and Y and
        /// gets its height from plane.GetZValue, so the corners end up lying on the given plane.
        /// </summary>
        internal void CreateZValues(Plane plane)
        {
            PolylineCurve3d polyLine = (this._CadObject as CadPolyLine).PolylineCurve3d;

            this.Points = new Point3D[polyLine.NumberOfFitPoints];
            
            for (int i = 0; i < polyLine.NumberOfFitPoints; i++)
            {
                var grippedPoint = polyLine.FitPointAt(i);
                this.Points[i] = new Point3D(grippedPoint.X, grippedPoint.Y, 
                    plane.GetZValue(grippedPoint));
            }
        }

        protected override Teigha.Geometry.Point3d GetPoint(int i)
        {
            return new Teigha.Geometry.Point3d(Points[i].X, Points[i].Y, Points[i].Z);
        }

        protected override void SetPoint(int i, Teigha.Geometry.Point3d pnt)
        {
            // Unlike the base SetPoint, the full height is kept per corner, and the shared Z is
            // left untouched.
            Points[i] = new Point3D(pnt.X, pnt.Y, pnt.Z);

            var polyLine = (this._CadObject as CadPolyLine);

            var curve = polyLine.PolylineCurve3d;
            // All fit points are rewritten, not only index i, so the curve matches the whole
            // Points array including its per-corner Z values.
            for (int j = 0; j < this.Points.Length; j++)
            {
                curve.SetFitPointAt(j, new Teigha.Geometry.Point3d(Points[j].X, Points[j].Y, Points[j].Z));
            }
        }

        public override void SetPoints(Teigha.Geometry.Point3d[] points)
        {
            // The base call stores the outline and takes Z from the first point only. SetZValues
            // then keeps every corner's own height in Points.
            base.SetPoints(points);
            this.SetZValues(points);
        }

        public override Teigha.Geometry.Vector3d GetNormal()
        {
            // Computes the normal from the tilted 3D corners instead of the fixed Z axis of the
            // base class, so GetPlane returns the roof's plane.
            return GetPointsWithZ().GetNormal();
        }

        /// <summary>
        /// Muss aufgerufen werden, wenn From-XML die DachBauteileLadeRoutine
        /// vom dll Reader ausgeführt wird.
        /// </summary>
        /// <param name="grippedPoints"></param>
        internal void SetZValues(Point3d[] grippedPoints)
        {
            // Replaces Points with a new array of copied values, so later changes to grippedPoints
            // do not reach Points.
            this.Points = new Point3D[grippedPoints.Length];
            for (int i = 0; i < grippedPoints.Length; i++)
            {
                this.Points[i] = new Point3D(grippedPoints[i].X, grippedPoints[i].Y, grippedPoints[i].Z);
            }
        }

        protected override Teigha.Geometry.Point3d[] GetPointsWithZ()
        {
            // Builds a new array on each call, so changing the result does not alter Points.
            return this.Points.Select(p => new Teigha.Geometry.Point3d(p.X, p.Y, p.Z)).ToArray();
        }

        public override bool IsDeckeOrDach
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool IsDecke
        {
            get { return false; }
        }

        [XmlIgnore]
        public override bool IsBoden
        {
            get { return false; }
        }
    }
}
