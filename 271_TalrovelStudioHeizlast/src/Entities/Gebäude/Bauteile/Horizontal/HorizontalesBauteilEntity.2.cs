/*
 * Models a horizontal building component for the heat-load entities, adding a Z height and
 * accessors for points, segments, plane and normal to HeizlastBauteilEntity. Each geometry method
 * here returns null, zero or a default value, and the setter, connect and erase methods leave
 * state unchanged, so callers must handle null arrays, a null plane and a zero normal. All three
 * classification flags report true.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Talrovel.Studio.CadApi.Extensions;
    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using Talrovel.Studio.EntityModel;
    using Talrovel.Studio.EntityModel.ActionParameters;
    using Talrovel.Studio.EntityModel.Extensions;
    using Talrovel.Studio.EntityModel.References;
    using Talrovel.Studio.Heizlast.Entities.Gebäude.Extensions;
    using Talrovel.Studio.Heizlast.Entities.Normauslegung;

    using Teigha.DatabaseServices;
    using Teigha.Geometry;

    [Serializable]
    [CadEntityRegistration("HorizontalesBauteilEntity", "HorizontalesBauteilEntity", new[] { "BRAMENIX_HL" })]
    public class HorizontalesBauteilEntity : HeizlastBauteilEntity
    {
        #region Public Properties

        // Starts at 0; ReadOnly(true) tells property grids to show it as not editable, though code
        // can still assign it.
        [ReadOnly(true)]
        public double Z { get; set; } = 0;

        #endregion

        #region Public Methods and Operators
        // Returns null rather than an empty array, so callers iterating corner points must check
        // for null first.
        public virtual Point3d[] GetBauteilEckPunkte()
        {
            return null;
        }

        protected virtual Point3d[] GetPointsWithZ(Point3d[] points2d)
        {
            return null;
        }
        #endregion

        public override CadPolyLine GetBoundingLine2d()
        {
            return null;
        }

        public LineSegment3d[] GetLineSegments()
        {
            return null;
        }

        private int GetPreIndex(int indexToConnectionSide, int count)
        {
            return 0;
        }

        private int GetPostIndex(int indexToConnectionSide, int count)
        {
            return 0;
        }

        // default(Vector3d) is the zero vector, which has no direction.
        public virtual Vector3d GetNormal()
        {
            return default(Vector3d);
        }

        public Plane GetPlane()
        {
            return null;
        }

        protected virtual Point3d GetPoint(int i)
        {
            return default(Point3d);
        }

        protected virtual void SetPoint(int i, Point3d pnt)
        {
        }

        public virtual void SetPoints(Point3d[] points)
        {
        }
        private void ThrowNoSchnittpunktException()
        {
        }
        public void ConnectWith(int indexToConnectionSide, DachBaseEntity daMitDemVerbundenWerdenSoll)
        {
        }
        // XmlIgnore keeps these computed flags out of XML serialization; derived classes can
        // override them.
        [XmlIgnore]
        public virtual bool IsDeckeOrDach => true;
        [XmlIgnore]
        public virtual bool IsDecke => true;
        [XmlIgnore]
        public virtual bool IsBoden => true;
        internal void ErasePolygonPoint(Point3d toErasePoint)
        {
        }
    }
}
