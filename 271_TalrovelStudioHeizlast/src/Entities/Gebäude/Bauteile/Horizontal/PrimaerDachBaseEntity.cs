/*
 * Base class for primary roofs and dormers: roof components that report IsPrimaerBauteil and are
 * hidden in the 3D view. Each stores a tilt-determination point relative to its first corner. That
 * point is kept as a plain double array and exposed as a nullable Point3d. MarkEntity draws helper
 * markers for the tilt axis between the first two corners and for the absolute tilt point.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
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
    [CadEntityRegistration("PrimaerDachBauteilEntity", "Primärdach/-gaube")]
    public class PrimaerDachBaseEntity : DachBaseEntity
    {
        [Browsable(false)]
        public double[] InternalNeigungsBestimmungsPunkt;

        [XmlIgnore]
        public override bool IsPrimaerBauteil
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return false; }
        }
        
        [XmlIgnore]
        public Point3d? NeigungsBestimmungsPunkt
        {
            get
            {
                if (this.InternalNeigungsBestimmungsPunkt == null)
                    return null;
                // Builds the point from the stored array, which must hold three coordinates.
                return new Point3d(this.InternalNeigungsBestimmungsPunkt);
            }
            set
            {
                this.InternalNeigungsBestimmungsPunkt = value.HasValue ? value.Value.ToArray() : null;
            }
        }
        
        public Point3d GetAbsoluteNeigungsBestimmungsPunkt()
        {
            // Relative point plus the first corner. For example, relative (1,2,0) and corner
            // (10,5,3) give (11,7,3). If no point is set, reading .Value on the null Nullable
            // throws InvalidOperationException.
            return this.NeigungsBestimmungsPunkt.Value + GetBauteilEckPunkte()[0].GetAsVector();
        }
        
        public void MarkEntity()
        {
            // Needs at least two corners and a set tilt point.
            var points = this.GetBauteilEckPunkte();
            this.AddMarkerEntity(new CadObjectMarkerEntity()
            {
                CadObject = new CadLine(points[0], points[1]),
                Color = CadColors.LightOrange,
            });
            // Midpoint of the first two corners; for example, (0,0,0) and (4,2,0) give (2,1,0).
            this.AddMarkerEntity(new ArrowMarkerEntity()
            {
                Text = "Kippachse",
                MarkerPosition = (points[0] + points[1].GetAsVector()) / 2.0, // Von der Mitte der beiden Punkt aus
            });

            this.AddMarkerEntity(new CadObjectMarkerEntity()
            {
                CadObject = new CadCircle(GetAbsoluteNeigungsBestimmungsPunkt(), 0.10),
                Color = CadColors.LightOrange
            });

            this.AddMarkerEntity(new ArrowMarkerEntity()
            {
                Text = "Punkt zur Bestimmung der Neigung",
                MarkerPosition = GetAbsoluteNeigungsBestimmungsPunkt()
            });
        }
    }
}
