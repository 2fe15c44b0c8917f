/*
 * Holds the corner points shared by vertical building parts and turns them into plan objects.
 * Points reads from the attached polyline when there is one and from the cached array otherwise,
 * and writes go to both. The plan-object methods and GetPoint2ds use only the first four points.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.EntityModel.Enities;
    using Talrovel.Interface.DHCI;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Teigha.Geometry;

    [Serializable]
    [CadEntityRegistration("VertikalesBauteilEntity", "Vertikales Bauteil")]
    public abstract class VertikalesBauteilEntity : HeizlastBauteilEntity
    {
        [XmlIgnore, Browsable(false)]
        private Point3d[] _points;

        /// <summary>
        /// While a CAD object is attached, reads ignore _points and come from the polyline, so the
        /// cached array is used only before attachment. Both paths pass through GetPointsWithoutZ.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public Point3d[] Points
        {
            get
            {
                Point3d[] points;
                if (this._CadObject == null)
                {
                    points = this._points;
                }
                else
                {
                    points = ((CadPolyLine)this.GetCadObject()).GetPoints();
                }

                return GetPointsWithoutZ(points);
            }
            set
            {
                this._points = value;
                if (this._CadObject != null)
                {
                    ((CadPolyLine)this._CadObject).SetPoints(value);
                }
            }
        }

        /// <summary>
        /// Changes one point in whichever stores exist; with neither a cached array nor a polyline,
        /// it has no effect.
        /// </summary>
        public void SetPoint(Point3d point, int index)
        {
            if (this._points != null)
            {
                this._points[index] = point;
            }

            if (this._CadObject != null)
            {
                ((CadPolyLine)this._CadObject).PolylineCurve3d.SetFitPointAt(index, point);
            }
        }

        /// <summary>
        /// Needs at least four points; later points, such as a door's leaf, are dropped.
        /// </summary>
        public Point2d[] GetPoint2ds()
        {
            Point3d[] points = this.Points;
            Point2d[] point2d = new Point2d[4];

            for (int i = 0; i < 4; i++)
            {
                point2d[i] = new Point2d(points[i].X, points[i].Y);
            }

            return point2d;
        }

        /// <summary>
        /// Returns every polyline point; TuerEntity overrides this to return only the first four.
        /// </summary>
        public virtual Point3d[] GetBauteilEckPunkte()
        {
            return ((CadPolyLine)this.GetCadObject()).GetPoints();
        }

        public override CadPolyLine GetBoundingLine2d()
        {
            return (CadPolyLine)this.GetCadObject();
        }

        /// <summary>
        /// Clones the given object, ties it to this part's handle, and overwrites its first four
        /// corners with the current XY values at Z 0.
        /// </summary>
        public IDHCIObjBtl CloneDhciBtl(IDHCIObj dhciObj)
        {
            var dhciObjBtl = dhciObj.Clone() as IDHCIObjBtl;

            dhciObjBtl.ID = (string)this._CadObject.Handle;

            for (int i = 0; i < 4; i++)
            {
                dhciObjBtl.SetCoordX(i, this.Points[i].X);
                dhciObjBtl.SetCoordY(i, this.Points[i].Y);
                dhciObjBtl.SetCoordZ(i, 0.0);
            }

            return dhciObjBtl;
        }

        /// <summary>
        /// Passes height 0 and corners 0 to 3 in order.
        /// </summary>
        public IDHCIObjBtl CreateDhciBtl(IDHCIPlan plan, string uValueKurzBezeichnung)
        {
            return plan.CreateDHCIObjBtl(
               (string)this._CadObject.Handle,
               this.Type.ToString(),
               uValueKurzBezeichnung,
               this.Abzugsfläche ? "-" : "",
               0.0, // Höhe 
               0.0, // Zuschlag 
               false,
               null,
               this.Points[0].X,
               this.Points[0].Y,
               this.Points[1].X,
               this.Points[1].Y,
               this.Points[2].X,
               this.Points[2].Y,
               this.Points[3].X,
               this.Points[3].Y,
               0.0);
        }

        /// <summary>
        /// Does nothing by default; TuerEntity overrides it to rebuild its outline.
        /// </summary>
        public virtual void SetBreite(double breite)
        {
        }
    }
}
