/*
 * Defines the horizontal building-part entity types of the heat-load model: roof window, primary
 * roof/dormer, deduction area, floor, base slab, generic roof base, roof, ceiling and dormer.
 * Every class derives from HorizontalesBauteilEntity, the roof-like ones through DachBaseEntity,
 * and each is Serializable. Classification flags such as IsDeckeOrDach, IsDecke, IsBoden,
 * IsVisibleIn3DView and IsPrimaerBauteil are get-only overrides with fixed values, most of them
 * marked XmlIgnore. Each GetBauteilTyp override shown returns null, and some classes carry a
 * CadEntityRegistration attribute pairing a key with a German display name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Heizlast.Utils;
using Teigha.DatabaseServices;
using Talrovel.Studio.Heizlast.Utils.ExtensionMethods;
using Talrovel.Studio.EntityModel.Interfaces;
using Teigha.Geometry;
using Talrovel.Studio.Haustechnik.Entities.Building;
using Talrovel.Studio.Haustechnik.Entities.Model.Balken;
using TalrovelService.CadApi.Entities.Balken;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Outlines;
using Talrovel.Symbols.Utils;
using Talrovel.Util;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Outlines.Facilities;
using Talrovel.Util.MathUtils;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    /// <summary>
    /// Roof window built on DachBaseEntity, so it inherits the roof corner-height data and the
    /// ceiling/floor flags, and it is reported as visible in the 3D view.
    /// </summary>
    [Serializable]
    public class DachfensterEntity : DachBaseEntity
    {
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }

     /// <summary>
     /// Registered under the key "PrimaerDachBauteilEntity" with display name "Primärdach/-gaube";
     /// it is the only class here that reports itself as a primary building part.
     /// </summary>
     [Serializable]
    [CadEntityRegistration("PrimaerDachBauteilEntity", "Primärdach/-gaube")]
    public class PrimaerDachBaseEntity : DachBaseEntity
    {
        [XmlIgnore]
        public override bool IsPrimaerBauteil { get { return true; } }

        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        /// <summary>
        /// Nullable offset relative to PolygonStart, excluded from XML serialization, so it has no
        /// value after deserializing until it is set again.
        /// </summary>
        [XmlIgnore]
        public Point3d? NeigungsBestimmungsPunkt { get; set; }

        /// <summary>
        /// Adds the offset to PolygonStart one component at a time, e.g. start (10, 5, 3) plus
        /// offset (2, 1, 0.5) gives (12, 6, 3.5). NeigungsBestimmungsPunkt must have a value first,
        /// because reading .Value of an empty nullable throws InvalidOperationException.
        /// </summary>
        internal Point3d GetAbsoluteNeigungsBestimmungsPunkt()
        {
            return new Point3d(this.PolygonStart.X + this.NeigungsBestimmungsPunkt.Value.X,
                    this.PolygonStart.Y + this.NeigungsBestimmungsPunkt.Value.Y,
                    this.PolygonStart.Z + this.NeigungsBestimmungsPunkt.Value.Z);
        }

        internal void MarkEntity()
        {
        }
    }
   
    /// <summary>
    /// Registered with a third argument "DEND_HL_AB" next to its key and display name; it reports
    /// itself as ceiling, floor and ceiling-or-roof at the same time.
    /// </summary>
    [Serializable]
    [CadEntityRegistration("AbzugsflaecheEntity", "Abzugsfläche", "DEND_HL_AB")]
    public class AbzugsflaecheEntity : HorizontalesBauteilEntity
    {
        [XmlIgnore]
        public override bool IsDeckeOrDach { get { return true; } }

        [XmlIgnore]
        public override bool IsDecke { get { return true; } }

        [XmlIgnore]
        public override bool IsBoden { get { return true; } }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }

     /// <summary>
     /// Floor type that sets all three ceiling/floor flags and is also shown in the 3D view.
     /// </summary>
     [Serializable]
    public class BodenEntity : HorizontalesBauteilEntity
    {
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool IsDeckeOrDach { get { return true; } }

        [XmlIgnore]
        public override bool IsDecke { get { return true; } }

        [XmlIgnore]
        public override bool IsBoden { get { return true; } }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }

    /// <summary>
    /// Base slab with the same three flags as BodenEntity, but without an IsVisibleIn3DView
    /// override, so it keeps the value of its base class.
    /// </summary>
    [Serializable]
    public class BodenplatteEntity : HorizontalesBauteilEntity
    {
        [XmlIgnore]
        public override bool IsDeckeOrDach { get { return true; } }

        [XmlIgnore]
        public override bool IsDecke { get { return true; } }

        [XmlIgnore]
        public override bool IsBoden { get { return true; } }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }

    /// <summary>
    /// Common base for the roof, dormer, roof window and primary roof types, registered under the
    /// key "DachBauteilEntity" with display name "Dach".
    /// </summary>
    [Serializable]
    [CadEntityRegistration("DachBauteilEntity","Dach")]
    public class DachBaseEntity : HorizontalesBauteilEntity
    {
        /// <summary>
        /// Shown as non-editable in property grids; the getter yields 0 and the setter discards the
        /// assigned value.
        /// </summary>
        [Description("Neigung in (°)")]
        [ReadOnly(true)]
        [DisplayName("Neigung (°)")]
        public double Neigung
        {
            get
            {
                return 0;
            }
            set
            {
                ;
            }
        }

        /// <summary>
        /// Heights of the polygon corners in metres; unlike the flags this property is not marked
        /// XmlIgnore, so it takes part in XML serialization, and it is shown read-only.
        /// </summary>
        [Description("Höhen der Eckpunkte in (m)")]
        [DisplayName("Höhen der Eckpunkte (m)")]
        [ReadOnly(true)]
        public double[] ZValues { get; set; }

        internal void CreateZValues(Plane plane)
        {
        }
        protected override Point3d GetPoint(int i)
        {
            return new Point3d();
        }

        protected override void SetPoint(int i, Point3d pnt)
        {
        }

        public override void SetPoints(Point3d[] points)
        {
        }

        public override Vector3d GetNormal()
        {
            return new Vector3d();
        }

        internal void SetZValues(Point3d[] grippedPoints)
        {
        }

        protected override Point3d[] GetPointsWithZ(Point3d[] points2d)
        {
            return null;
        }

        /// <summary>
        /// The out parameter differenz has to be assigned on every path before the method returns,
        /// so it is set to 0.0 ahead of the return.
        /// </summary>
        public Point2d[] GetLocalPoly2D(Point2d[] polyline2d, Point3d dachOrigin, double neigung, double angle, out double differenz)
        {
            differenz = 0.0;
            return null;
        }

        public override bool IsDeckeOrDach { get { return true; } }

        [XmlIgnore]
        public override bool IsDecke { get { return true; } }

        [XmlIgnore]
        public override bool IsBoden { get { return true; } }
    }

     /// <summary>
     /// Plain roof type that is shown in the 3D view.
     /// </summary>
     [Serializable]
    public class DachEntity : DachBaseEntity
    {
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }

    /// <summary>
    /// Ceiling type with the same three flags as the floor types, and no IsVisibleIn3DView
    /// override.
    /// </summary>
    [Serializable]
    public class DeckeEntity : HorizontalesBauteilEntity
    {
        [XmlIgnore]
        public override bool IsDeckeOrDach { get { return true; } }

        [XmlIgnore]
        public override bool IsDecke { get { return true; } }

        [XmlIgnore]
        public override bool IsBoden { get { return true; } }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }

        /// <summary>
        /// Dormer type on the roof base, shown in the 3D view.
        /// </summary>
        [Serializable]
    public class GaubeEntity : DachBaseEntity
    {
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }
}
