/*
 * Common base for horizontal components drawn as a CadPolyLine outline in the XY plane with one
 * shared height Z. Corner points, edges, normal and plane are all derived from that outline.
 * Subclasses such as DachBaseEntity override the point accessors to supply per-corner heights.
 * ConnectWith stretches one side onto another roof's plane: it extends the neighbouring edges,
 * intersects them with that plane, moves the side's two corners and redraws.
 */
using System.ComponentModel;
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Windows.Media.Media3D;
using System.Linq;
using System;
using Talrovel.Common.Exceptions;
using Teigha.Geometry;
using System.Xml.Serialization;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    [Serializable]
    [CadEntityRegistration("HorizontalesBauteilEntity", "HorizontalesBauteilEntity", "DEND_HL")]
    public class HorizontalesBauteilEntity : HeizlastBauteilEntity
    {
        /// <summary>
        /// Height shared by every corner of a flat component. GetPointsWithZ and GetPoint attach it
        /// to each outline point, and SetPoint and SetPoints overwrite it.
        /// </summary>
        [ReadOnly(true)]
        public double Z { get; set; }

        /// <summary>
        /// Liefert die Eckpunkte des Bauteils mit Z-Wert
        /// </summary>
        public virtual Point3d[] GetBauteilEckPunkte()
        {
            return GetPointsWithZ();
        }

        protected virtual Point3d[] GetPointsWithZ()
        {
            // X and Y come from the polyline and Z from the Z property. For example, the outline
            // (0,0), (5,0), (5,4) with Z = 2.8 gives (0,0,2.8), (5,0,2.8), (5,4,2.8).
            var currentPoints = (this.GetCadObject() as CadPolyLine).GetPoints();

            var polyLinePoints = new Point3d[currentPoints.Length];

            for (int i = 0; i < currentPoints.Length; i++)
            {
                polyLinePoints[i] = new Point3d(currentPoints[i].X, currentPoints[i].Y, this.Z);
            }

            return polyLinePoints;
        }

        /// <summary>
        /// Die Linien des Polygonenzuges in der xy-Ebene 
        /// </summary>
        /// <returns></returns>
        public override CadPolyLine GetBoundingLine2d()
        {
            return this.GetCadObject() as CadPolyLine;
        }

        public LineSegment3d[] GetLineSegments()
        {
            // Builds a closed ring: each corner is joined to the next, and the last is joined back
            // to the first. So n corners give n segments, and segment i runs from corner i to
            // corner i+1. No corners give an empty array.
            List<LineSegment3d> lineSegments = new List<LineSegment3d>();

            Point3d[] points = this.GetBauteilEckPunkte();

            if (points.Length > 0)
            {
                Point3d? lastPoint = null;

                foreach (var point in points)
                {
                    if (! lastPoint.HasValue)
                    {
                        lastPoint = point;
                        continue;
                    }

                    lineSegments.Add(new LineSegment3d(lastPoint.Value, point));
                    lastPoint = point;
                }

                // Closing edge from the last corner back to corner 0.
                lineSegments.Add(new LineSegment3d(lastPoint.Value, points[0]));
            }
            return lineSegments.ToArray();
        }

        /// <summary>
        /// Previous index around the closed ring: index 0 or less wraps to count − 1. For example,
        /// with 4 segments, index 0 gives 3.
        /// </summary>
        private int GetPreIndex(int indexToConnectionSide, int count)
        {
            var preIndex = indexToConnectionSide - 1;
            if (indexToConnectionSide <= 0)
                preIndex = count - 1;
            return preIndex;
        }
        /// <summary>
        /// Next index around the ring: the last index or higher wraps to 0. For example, with 4
        /// segments, index 3 gives 0.
        /// </summary>
        private int GetPostIndex(int indexToConnectionSide, int count)
        {
            var postIndex = indexToConnectionSide + 1;
            if (indexToConnectionSide >= count - 1)
                postIndex = 0;
            return postIndex;
        }

        /// <summary>
        /// Flat components face straight up. DachBaseEntity replaces this with the normal of its
        /// tilted corners.
        /// </summary>
        public virtual Teigha.Geometry.Vector3d GetNormal()
        {
            return Vector3d.ZAxis;
        }

        public Plane GetPlane()
        {
            // Plane through corner 0 with this component's normal. ConnectWith intersects edge
            // lines with the target's plane.
            return new Plane(this.GetPoint(0), this.GetNormal());
        }

        protected virtual Teigha.Geometry.Point3d GetPoint(int i)
        {
            var curve = (this._CadObject as CadPolyLine).PolylineCurve3d;
            // Takes X and Y from the fit point and substitutes the shared Z.
            return new Teigha.Geometry.Point3d(curve.FitPointAt(i).X, curve.FitPointAt(i).Y, this.Z);
        }

        protected virtual void SetPoint(int i, Teigha.Geometry.Point3d pnt)
        {
            var curve = (this._CadObject as CadPolyLine).PolylineCurve3d;
            // Stores the point flat in the polyline (Z = 0) and moves the shared height to pnt.Z.
            // Setting one corner therefore raises or lowers the whole flat component.
            curve.SetFitPointAt(i, new Point3d(pnt.X, pnt.Y, 0));
            this.Z = pnt.Z;
        }

        public virtual void SetPoints(Point3d[] points)
        {
            (this._CadObject as CadPolyLine).SetPoints(GetPointsWithoutZ(points));
            // The height comes from the first point only, so points needs at least one element.
            // Differing Z values in later points are dropped.
            this.Z = points[0].Z;
        }

        private void ThrowNoSchnittpunktException()
        {
            throw new InvalidUserOperationException(
                "Es konnte kein Schnittpunkt bestimmt werden. Stellen Sie sicher, dass die ausgewählte Dachseite sich mit dem anderen Dach verbinden lässt.",
                false);
        }

        /// <summary>
        /// Side i runs from corner i to corner i+1. Its neighbouring edges i−1 and i+1 are extended
        /// as lines and cut with the target roof's plane, and the two cuts become the new corners i
        /// and i+1. For example, with 4 corners and side 3, edges 2 and 0 are used and corners 3
        /// and 0 move.
        /// </summary>
        public void ConnectWith(int indexToConnectionSide, DachBaseEntity daMitDemVerbundenWerdenSoll, IDrawing drawing)
        {
            var segments = this.GetLineSegments();
            var preIndex = GetPreIndex(indexToConnectionSide, segments.Length);
            var postIndex = GetPostIndex(indexToConnectionSide, segments.Length);
            // Both lines are taken before any corner moves, so the second intersection below still
            // uses the original edge i+1 after corner i has changed.
            var line1 = segments[preIndex].GetLine();
            var line2 = segments[postIndex].GetLine();

            var targetPlane = daMitDemVerbundenWerdenSoll.GetPlane();
            using (DrawnBuilding building = new DrawnBuilding(drawing))
            {
                var quellEtage = building.GetEtageFromPoint(GetPoint(0));
                var zielEtage = building.GetEtageFromPoint(daMitDemVerbundenWerdenSoll.GetPoint(0));

                // Offset between the reference points of the floors that hold each component's
                // first corner. For example, a source reference at Z 3.0 and a target reference at
                // Z 0.0 move the target plane 3.0 up.
                var translation = quellEtage.ReferencePoint - zielEtage.ReferencePoint;

                // Only the plane object returned by GetPlane is translated here.
                targetPlane.TranslateBy(translation);
            }

            var newDachPoints = line1.IntersectWith(targetPlane, HeizlastTolerance.Instance.Tolerance);
            // A line that misses the plane gives no intersection and aborts with a user message.
            // If only the second cut fails, corner i has already been set by then.
            if (newDachPoints == null || newDachPoints.Length == 0)
            {
                ThrowNoSchnittpunktException();
            }

            this.SetPoint(indexToConnectionSide, newDachPoints[0]);

            newDachPoints = line2.IntersectWith(targetPlane, HeizlastTolerance.Instance.Tolerance);
            if (newDachPoints == null || newDachPoints.Length == 0)
            {
                ThrowNoSchnittpunktException();
            }

            this.SetPoint(this.GetPostIndex(indexToConnectionSide, segments.Length), newDachPoints[0]);
            // Redraw once, after both corners are set.
            UpdateDrawing();
        }

        [XmlIgnore]
        public virtual bool IsDeckeOrDach
        {
            get { return false; }
        }

        [XmlIgnore]
        public virtual bool IsDecke
        {
            get { return false; }
        }

        [XmlIgnore]
        public virtual bool IsBoden
        {
            get { return false; }
        }

        /// <summary>
        /// Removes the first fit point equal to toErasePoint and writes the shortened list back.
        /// For example, A, B, C, D with C erased becomes A, B, D. If nothing matches, SetPoints is
        /// not called. The buffer is one slot shorter than the fit-point count.
        /// </summary>
        internal void ErasePolygonPoint(Point3d toErasePoint)
        {
            var polyLine = this.GetCadObject() as CadPolyLine;
            var curve = polyLine.PolylineCurve3d;
            var numberOfFitPoints = curve.NumberOfFitPoints;

            var reducedPoints = new Point3d[numberOfFitPoints - 1];
            for (int i = 0; i < numberOfFitPoints; i++)
            {
                var existingPoint = curve.FitPointAt(i);

                if (existingPoint.IsEqual(toErasePoint))
                {
                    // Once the match is found, the remaining points shift one slot left, starting
                    // at index i.
                    for (int j = i; j < numberOfFitPoints - 1; j++)
                    {
                        reducedPoints[j] = curve.FitPointAt(j+1);
                    }
                    polyLine.SetPoints(reducedPoints);
                    return;
                }
                // Copies points that come before a match. The guard skips the last index, which
                // only has a slot when an earlier point was removed.
                if (i < reducedPoints.Length)
                {
                    reducedPoints[i] = existingPoint;
                }
            }
        }
    }
}
