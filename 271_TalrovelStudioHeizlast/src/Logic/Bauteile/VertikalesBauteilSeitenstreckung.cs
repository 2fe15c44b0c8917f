/*
 * Evaluates one candidate stretch, extending the changeable wall side until it meets a side of an
 * existing wall. Calc intersects the changeable side, as an unbounded line, with the fixed side,
 * as a segment, within the heating-load tolerance. It rejects a candidate when the hit lies more
 * than FaktorMaximaleStreckung times farther from the changeable side's midpoint than the current
 * corner does. An accepted point is stored with the old corner's Z, and Set later writes it into
 * the wall.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;
namespace Talrovel.Studio.Heizlast.Logic.Bauteile
{
    internal class VertikalesBauteilSeitenstreckung
    {
        /// <summary>
        /// Example: with the current corner 1.0 from the side's midpoint, an intersection up to 5.0
        /// away is accepted.
        /// </summary>
        public const double FaktorMaximaleStreckung = 5d;

        /// <summary>
        /// Written by Calc whenever an intersection exists, even when the limit then rejects the
        /// candidate.
        /// </summary>
        public double EntfernungZumMittelpunkt;

        private readonly VertikalesBauteilVerbinder _Verbinder;

        public Point3d ResultStretchedPoint { get; set; }

        public VertikalesBauteilSeite ChangeableBauteilSeite { get; set; }

        public VertikalesBauteilSeite NotChangeableBauteilSeite { get; set; }

        internal VertikalesBauteilSeitenstreckung(
            VertikalesBauteilVerbinder verbinder,
            VertikalesBauteilSeite changeableBauteilSeite,
            VertikalesBauteilSeite notChangeableBauteilSeite)
        {
            _Verbinder = verbinder;
            ChangeableBauteilSeite = changeableBauteilSeite;
            NotChangeableBauteilSeite = notChangeableBauteilSeite;
        }

        internal bool Calc(VertikalesBauteilSeite querseite)
        {
            var cutWithLine = NotChangeableBauteilSeite.Line;
            // Only the changeable side is made unbounded, so a hit must lie on the existing wall's
            // side, within tolerance.
            var intersections =
                ChangeableBauteilSeite.Line.GetLine().IntersectWith(cutWithLine, HeizlastTolerance.Instance.Tolerance);
            if (intersections.Length == 0)
            {
                return false;
            }

            var oldPoint = ChangeableBauteilSeite.GetSharedPoint(querseite);
            var oldPoint2d = new Point2d(oldPoint.X, oldPoint.Y);
            var oldSymmetricPoint = ChangeableBauteilSeite.GetSharedPoint(querseite.GegenüberliegendeSeite);
            var oldSymmetricPoint2d = new Point2d(oldSymmetricPoint.X, oldSymmetricPoint.Y);
            var midOfChangeableLine = ChangeableBauteilSeite.Line.MidPoint;
            EntfernungZumMittelpunkt = (intersections[0] - midOfChangeableLine).Length;

            // Example: corner 0.8 from the midpoint, intersection 4.5 away; 4.5 > 5 × 0.8 = 4.0,
            // so the candidate is rejected.
            if (EntfernungZumMittelpunkt > FaktorMaximaleStreckung * (oldPoint2d - midOfChangeableLine).Length)
            {
                return false;
            }

            // Takes XY from the intersection and keeps the original corner's height.
            ResultStretchedPoint = new Point3d(intersections[0].X, intersections[0].Y, oldPoint.Z);

            return true;
        }

        /// <summary>
        /// Moves the corner shared with the connector's cross side to the point computed by Calc.
        /// </summary>
        internal void Set() =>
            ChangeableBauteilSeite.SetSharedPoint(_Verbinder._querseite, ResultStretchedPoint);
    }
}
