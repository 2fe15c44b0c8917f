/*
 * Gives a wall four side properties and the helpers that read them. GetWandQuerSeite chooses
 * between the main and secondary sides by distance to a point, and GetBauteilSeite chooses by
 * whether a corner lies in the side. GetArea takes the main side's area, and GetConnectedBauteile
 * gathers orthogonal walls from a storey through the heat-load provider. The side properties are
 * XML-ignored, and the parameterless constructor here leaves them unset, so the side-based helpers
 * return null or 0 until both the main and secondary sides exist.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Talrovel.Studio.Heizlast.Logic.Bauteile;
using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;
using Teigha.Geometry;
using System.Linq;
using Talrovel.Studio.Haustechnik.Entities.Building;
using Teigha.Runtime;
using Talrovel.Studio.Heizlast.Entities.Properties;
using Talrovel.Studio.Heizlast.Logic.Bauteile.Vertikal;
using Talrovel.Util.Logging;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Heizlastberechnungsdaten;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Logic.Horizontalebauteile;
using System.ComponentModel;
using Talrovel.Studio.Heizlast.Logic.Gebäude;
using Talrovel.Util;
using Talrovel.Util.MathUtils;
using Teigha.BoundaryRepresentation;
using TalrovelService.CadApi.Entities.Balken;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.EntityModel;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("WandEntity", "Wand")]
    public partial class WandEntity : VertikalesBauteilEntity
    {
        // for serialization
        public WandEntity()
            : base()
        {
        }

        [XmlIgnore]
        [Browsable(false)]
        public VertikalesBauteilSeite StartSeite { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public VertikalesBauteilSeite EndSeite { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public VertikalesBauteilSeite HauptSeite { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public VertikalesBauteilSeite SekundärSeite { get; set; }

         public void ConnectDrawingPoint(List<WandEntity> connectedBauteile, Point3d drawingPoint)
        {
        }

        public List<WandEntity> GetConnectedBauteile(HeizlastProvider heizlastProvider, 
            EtagenEntity etagenDaten, Point3d referencePoint, VertikalesBauteilSeite querSeite)
        {
            var connectedBauteile = new List<WandEntity>();
            // The provider's GetTeilraeume result for the storey is read as key/value entries, and
            // only the values are used.
            var teilraeume = heizlastProvider.GetTeilraeume(etagenDaten);
            foreach (var unten in teilraeume.Select(item => item.Value))
            {
                // Each entry's value is asked for its wall in relation to this wall; null results
                // and this wall itself are skipped.
                var tmp = unten.GetWandEntity(this);
                if (tmp != null)
                {
                    if (tmp != this)
                    {
                        // Only walls that IsOrthogonal accepts are kept. A wall returned by
                        // several entries is added once per entry.
                        if(IsOrthogonal(tmp))
                            connectedBauteile.Add(tmp);
                    }
                }
            }

            return connectedBauteile;
        }

        public static Vector3d CreateQuerVector(Vector2d längsSeite, double wandstaerkeCm, bool mitUhrzeigersinn)
        {
            return new Vector3d();
        }

        public void VerbindeBauteile(List<WandEntity> bauteile, Point2d point)
        {
            
        }

        public VertikalesBauteilSeite GetWandQuerSeite(Point2d point)
        {
            // Both sides are needed because their centre lines are compared; if either is missing,
            // the result is null.
            if (this.HauptSeite == null || this.SekundärSeite == null)
                return null;


            var seite1Line = this.HauptSeite.GetCenterLine();
            var seiteLine = this.SekundärSeite.GetCenterLine();

            // Each side's centre line gives its nearest point to the picked point, and the
            // distances to these two points decide the side.
            var point1 = seite1Line.GetNearestPointTo(point).Point;
            var point2 = seiteLine.GetNearestPointTo(point).Point;

            var dist1 = (point - point1).Length;
            var dist2 = (point - point2).Length;

            // On equal distances the secondary side is returned.
            return dist1 < dist2 ? this.HauptSeite : this.SekundärSeite;
        }

        internal bool VerbindeAufGehrung(WandEntity bauteil, VertikalesBauteilSeite eigeneQuerSeite,
            VertikalesBauteilSeite bauteilQuerSeite)
        {
            return true;
        }

        public void SetFromLines(VertikalesBauteilSeite seite11, 
            VertikalesBauteilSeite querSeite, LineSegment2d line11, LineSegment2d line12)
        {
        }

        private static bool CalcGehrung(VertikalesBauteilSeite eigeneQuerSeite,
            VertikalesBauteilSeite bauteilQuerSeite, VertikalesBauteilSeite eigeneSeite,
            VertikalesBauteilSeite bauteilSeite, out LineSegment2d s11, out LineSegment2d s12, 
            out LineSegment2d s21, out LineSegment2d s22)
        {
            s11 = new LineSegment2d();
            s12 = new LineSegment2d();
            s21 = new LineSegment2d();
            s22 = new LineSegment2d();

            return true;
        }

        public bool CheckForSimplePolygon()
        {
            return true;
        }

        internal double GetOverlappingArea(WandEntity wand)
        {
            return 0.0;
        }

        internal VertikalesBauteilSeite GetBauteilSeite(int pointIndexToStartLinePoint)
        {
            // With either side missing, no corner can be placed, so null is returned.
            if (this.HauptSeite == null || this.SekundärSeite == null)
                return null;

            // The corner at the given index is tested against the main side first. An index
            // outside Points fails on the array access.
            var seite =
                this.HauptSeite.PointInBauteilSeite(this.Points[pointIndexToStartLinePoint].To2D()) ? this.HauptSeite : null;
            // A corner lying in both sides ends up with the secondary side because it is tested
            // last. A corner lying in neither side gives null.
            seite = this.SekundärSeite.PointInBauteilSeite(this.Points[pointIndexToStartLinePoint].To2D()) ? this.SekundärSeite : seite;
            return seite;
        }

        internal double GetArea()
        {
            // Only the main side's area counts, and it is 0 when that side is unset.
            return this.HauptSeite == null ? 0.0 : this.HauptSeite.GetArea();
        }
    }
}
