/*
 * Abstract base for heat-load building components drawn as CAD entities. It carries the component
 * type and the deduction flag as read-only grid properties, reports capability flags that
 * subclasses may override, and offers a helper that flattens points onto the ground plane.
 */
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.EntityModel;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile
{
    public abstract class HeizlastBauteilEntity : CadEntity
    {
        [DisplayName("Abzugsfläche (m²)")]
        [Description("Abzugsfläche in (m²)")]
        [ReadOnly(true)]
        public bool Abzugsfläche { get; set; } = true;

        [DisplayName("Bauteiltyp")]
        [ReadOnly(true)]
        [Description("Bauteiltyp")]
        public BauteilTyp Type { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public override bool InsertIntoDefaultLayer => true;

        [XmlIgnore]
        public virtual bool IsVisibleIn3DView => true;

        [XmlIgnore]
        public virtual bool IsPrimaerBauteil => true;

        /// <summary>
        /// Projects each point onto the plane Z = 0 and returns a new array, e.g. (1, 2, 3) becomes
        /// (1, 2, 0); a null array makes Select throw ArgumentNullException.
        /// </summary>
        public Point3d[] GetPointsWithoutZ(Point3d[] points)
        {
            return points.Select(point => new Point3d(point.X, point.Y, 0)).ToArray();
        }
        

        /// <summary>
        /// Liefert den Bauteiltyp.
        /// </summary>
        public virtual BauteilTyp? GetBauteilTyp()
        {
            return null;
        }        
    }
}
