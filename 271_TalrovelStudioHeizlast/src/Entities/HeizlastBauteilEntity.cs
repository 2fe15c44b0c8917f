/*
 * Abstract base for building-component CAD entities. It shows Abzugsfläche and Type read-only in
 * the property grid and gives overridable defaults: visible in 3D, not primary, and no component
 * type from GetBauteilTyp.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities
{
    public abstract class HeizlastBauteilEntity : CadEntity
    {
        /// <summary>
        /// Holds a bool flag, not an area value, although the display text names a unit.
        /// </summary>
        [DisplayName("Abzugsfläche (m²)")]
        [Description("Abzugsfläche in (m²)")]
        [ReadOnly(true)]
        public bool Abzugsfläche { get; set; }

        [DisplayName("Bauteiltyp")]
        [Description("Bauteiltyp")]
        [ReadOnly(true)]
        public BauteilTyp Type { get; set; }

        [Browsable(false)]
        [XmlIgnore]
        public override bool InsertIntoDefaultLayer => true;

        [XmlIgnore]
        public virtual bool IsVisibleIn3DView => true;

        [XmlIgnore]
        public virtual bool IsPrimaerBauteil => false;

        public Point3d[] GetPointsWithoutZ(Point3d[] points)
        {
            // Flattens every point onto Z = 0 in a new array and keeps the order; for example
            // (1,2,3) becomes (1,2,0).
            return points.Select(point => new Point3d(point.X, point.Y, 0)).ToArray();
        }

        public virtual BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }
}
