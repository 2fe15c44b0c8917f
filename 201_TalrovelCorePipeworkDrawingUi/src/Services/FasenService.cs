/*
 * Chamfers the corner between two CAD lines. It checks that both lines are long enough and not
 * collinear, then finds where their infinite extensions meet. The end of each line nearer that
 * point is moved onto it and then pulled back along the line by the chamfer distance. Both lines
 * are updated in the drawing and modified in place, and a connecting line is added when the two
 * new ends differ. The method returns an empty string on success, or a failure message if any
 * check fails before anything is changed.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.Services
{
    static class FasenService
    {
        public static string TryFasen(IDrawing drawing, CadLine cadLine1, CadLine cadLine2, double fasenDistanceInMeter, double minimalAllowedPipeLengthInMeter)
        {
            // Both segments are read before any edit, so all later distance checks use the
            // original end points.
            LineSegment3d sg1 = cadLine1.LineSegment3d;

            // Wenn Leitung 1 kürzer als erlaubt
            if (sg1.Length < minimalAllowedPipeLengthInMeter)
            {
                return "Fasen nicht möglich";
            }

            LineSegment3d sg2 = cadLine2.LineSegment3d;

            // Wenn Leitung 2 kürzer als erlaubt
            if (sg2.Length < minimalAllowedPipeLengthInMeter)
            {
                return "Fasen nicht möglich";
            }

            // Wenn Leitungen kollinear zueinander
            if (sg1.IsColinearTo(sg2))
            {
                return "Fasen nicht möglich";
            }

            Line3d line1 = new Line3d(sg1.StartPoint, sg1.EndPoint);
            Line3d line2 = new Line3d(sg2.StartPoint, sg2.EndPoint);
            // The lines are intersected as unbounded lines, so an intersection beyond either
            // segment's end still counts; skew or parallel lines yield none.
            Point3d[] intersections = line1.IntersectWith(line2);

            if (intersections == null || intersections.Length < 1)
            {
                return "Fasen nicht möglich";
            }

            Point3d intersection = intersections[0];

            // Wenn eine Leitung nach dem Verlängern oder Kürzen bis zum Schnittpunkt und dem Fasen kürzer als erlaubt wäre
            var fasen = fasenDistanceInMeter > 0 ? fasenDistanceInMeter : 0;
            // The farther original end stays fixed, so the remaining length is its distance to the
            // intersection minus the chamfer, e.g. (0,0)-(5,0) meeting at (6,0) with chamfer 0.5
            // keeps 6 - 0.5 = 5.5.
            if (System.Math.Max(sg1.StartPoint.DistanceTo(intersection), sg1.EndPoint.DistanceTo(intersection)) - fasen < minimalAllowedPipeLengthInMeter ||
                System.Math.Max(sg2.StartPoint.DistanceTo(intersection), sg2.EndPoint.DistanceTo(intersection)) - fasen < minimalAllowedPipeLengthInMeter)
            {
                return "Fasen nicht möglich";
            }

            Point3d connector1;

            // Direction points from start to end, so a moved start is pushed forward (+) and a
            // moved end pulled back (-), both away from the intersection.
            if (sg1.StartPoint.DistanceTo(intersection) < sg1.EndPoint.DistanceTo(intersection))
            {
                cadLine1.StartPoint = intersection;

                if (fasenDistanceInMeter > 0)
                {
                    cadLine1.StartPoint += line1.Direction * fasenDistanceInMeter;
                }

                connector1 = cadLine1.StartPoint;
            }
            else
            {
                cadLine1.EndPoint = intersection;

                if (fasenDistanceInMeter > 0)
                {
                    cadLine1.EndPoint -= line1.Direction * fasenDistanceInMeter;
                }

                connector1 = cadLine1.EndPoint;
            }

            drawing.CadObjects.Update(cadLine1, true);

            Point3d connector2;

            if (sg2.StartPoint.DistanceTo(intersection) < sg2.EndPoint.DistanceTo(intersection))
            {
                cadLine2.StartPoint = intersection;

                if (fasenDistanceInMeter > 0)
                {
                    cadLine2.StartPoint += line2.Direction * fasenDistanceInMeter;
                }

                connector2 = cadLine2.StartPoint;
            }
            else
            {
                cadLine2.EndPoint = intersection;

                if (fasenDistanceInMeter > 0)
                {
                    cadLine2.EndPoint -= line2.Direction * fasenDistanceInMeter;
                }

                connector2 = cadLine2.EndPoint;
            }

            drawing.CadObjects.Update(cadLine2, true);

            if (!connector1.IsEqualTo(connector2, new Tolerance(0.001, 0.001)))
            {
                CadLine connectorLine = new CadLine(connector1, connector2);
                connectorLine.LayerID = cadLine1.LayerID;
                connectorLine.Format = cadLine1.Format;
                drawing.CadObjects.Add(connectorLine, true);
            }

            // An empty string signals success to the caller.
            return string.Empty;
        }
    }
}
