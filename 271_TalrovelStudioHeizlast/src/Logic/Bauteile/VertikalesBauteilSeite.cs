/*
 * One side of a four-cornered wall, identified by the index in the wall's Points array where the
 * side starts. It is linked to its neighbouring and opposite sides. Its line runs from its own
 * start point to the next side's start point, flattened to 2D on every read. The shared-point
 * helpers turn a neighbouring cross side into the index of the corner both sides share, so a
 * corner can be read or moved from either side. CalcGehrung intersects two direction-adjusted
 * lines to find a mitre end point.
 */
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Logic.Bauteile
{
    public class VertikalesBauteilSeite
    {
        /// <summary>
        /// Index into VertikalesBauteil.Points of this side's first corner; the side ends at the
        /// next side's start index.
        /// </summary>
        public int PointIndexToStartLinePoint;

        public VertikalesBauteilSeite(WandEntity vertikalesBauteil, int pointIndexToStartLinePoint)
        {
            VertikalesBauteil = vertikalesBauteil;
            PointIndexToStartLinePoint = pointIndexToStartLinePoint;
        }

        public WandEntity VertikalesBauteil { get; set; }

        public VertikalesBauteilSeite GegenüberliegendeSeite { get; set; }

        public VertikalesBauteilSeite VorherigeSeite { get; set; }

        public VertikalesBauteilSeite NächsteSeite { get; set; }

        public LineSegment2d Line => GetLine();

        /// <summary>
        /// Example: a side starting at 1 whose next side starts at 2 returns 2 for the next side
        /// and 1 for the previous side. The opposite side, or any unrelated side, throws.
        /// </summary>
        public int GetSharedPointIndex(VertikalesBauteilSeite seite)
        {
            if (NächsteSeite == seite)
            {
                return NächsteSeite.PointIndexToStartLinePoint;
            }

            if (VorherigeSeite == seite)
            {
                return PointIndexToStartLinePoint;
            }

            throw new System.ArgumentException("Ungültige Bauteilseite!");
        }

        private LineSegment2d GetLine()
        {
            var start = VertikalesBauteil.Points[PointIndexToStartLinePoint];
            // Needs NächsteSeite to be set; the Z coordinates of both points are dropped.
            var end = VertikalesBauteil.Points[NächsteSeite.PointIndexToStartLinePoint];

            return new LineSegment2d(new Point2d(start.X, start.Y), new Point2d(end.X, end.Y));
        }

        public LineSegment2d GetLineWithDirectionFromQuerseite(VertikalesBauteilSeite querSeite)
        {
            var resultLine = GetLine();
            // Only these two combinations reverse the stored direction: Hauptseite seen from
            // EndSeite, and Sekundärseite seen from StartSeite. Every other pairing returns
            // GetLine unchanged.
            if (this == VertikalesBauteil.HauptSeite && querSeite == VertikalesBauteil.EndSeite)
            {
                resultLine.SwapStartEndpoint();
            }

            if (this == VertikalesBauteil.SekundärSeite && querSeite == VertikalesBauteil.StartSeite)
            {
                resultLine.SwapStartEndpoint();
            }

            return resultLine;
        }

        /// <summary>
        /// Assumes four corners; for example index 3 wraps to 0.
        /// </summary>
        private int GetEndPointIndex() => (PointIndexToStartLinePoint + 1) % 4;

        public Point3d GetEndPoint() => VertikalesBauteil.Points[GetEndPointIndex()];

        public void SetEndPoint(Point3d point) => VertikalesBauteil.SetPoint(point, GetEndPointIndex());

        /// <summary>
        /// Reads the corner this side shares with the given neighbour; a non-neighbour throws via
        /// GetSharedPointIndex.
        /// </summary>
        public Point3d GetSharedPoint(VertikalesBauteilSeite querseite)
            => VertikalesBauteil.Points[GetSharedPointIndex(querseite)];

        public void SetSharedPoint(VertikalesBauteilSeite querseite, Point3d point)
            => VertikalesBauteil.SetPoint(point, GetSharedPointIndex(querseite));

        public Vector2d GetQuerVector() => Line.Direction.GetPerpendicularVector();

        public bool CalcGehrung(
            VertikalesBauteilSeite eigeneQuerSeite,
            VertikalesBauteilSeite bauteilQuerSeite,
            VertikalesBauteilSeite bauteilSeite,
            out LineSegment2d neueEigeneLängsseite)
        {
            var result = false;
            // Own side is oriented from the opposite end of its cross side; the other wall's side
            // is oriented the same way, then extended to an unbounded line.
            neueEigeneLängsseite = GetLineWithDirectionFromQuerseite(eigeneQuerSeite.GegenüberliegendeSeite);
            var bauteilLine = bauteilSeite.GetLineWithDirectionFromQuerseite(bauteilQuerSeite.GegenüberliegendeSeite)
                .GetLine();
            var point = neueEigeneLängsseite.GetLine().IntersectWith(bauteilLine);
            // Parallel lines give no point; the segment then keeps its original ends and the
            // method returns false.
            if (point.Length != 0)
            {
                // Keeps the start and moves the end onto the intersection.
                neueEigeneLängsseite.Set(neueEigeneLängsseite.StartPoint, point[0]);
                result = true;
            }

            // Swapped in both outcomes, so the returned segment always starts at the point just
            // computed, or at the original end when there was none.
            neueEigeneLängsseite.SwapStartEndpoint();
            return result;
        }
    }
}
