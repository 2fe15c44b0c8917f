/*
 * Builds an arc in the XY plane from one record: start from Parameter2/3, end from Parameter4/5, a
 * turning point from Parameter7/8 and a distance from Parameter6. The arc's interior point is
 * found by stepping that distance from the turning point along the bisector of the two endpoint
 * directions. The ref lastPoint chains consecutive curves: the endpoints are swapped when the end
 * matches the previous curve's end, and lastPoint is then set to the new end.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._2D
{
	[GeometrieFactoryRegistration("BOGN")]
	public class BogenFactory : IGeometryFactory
    {
        public Curve Create(Document document, Gestaltdaten gestaltdaten, ref XYZ lastPoint)
        {
            var startX= GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter2);
            var startY = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter3);
            var startPoint = new XYZ(startX, startY, 0);
			var endX= GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter4);
            var endY = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter5);
            var endPoint = new XYZ(endX, endY, 0);

            var turningX = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter7);
            var turningY = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter8);
            var turningPoint = new XYZ(turningX, turningY, 0);


            var height = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter6);

            var xa = startPoint.X - turningPoint.X;
            var ya = startPoint.Y - turningPoint.Y;

            var xe = endPoint.X - turningPoint.X;
            var ye = endPoint.Y - turningPoint.Y;

            // Angles are measured clockwise from +Y, but Atan(x/y) only covers ±π/2, so the two
            // corrections bring the result into [0, 2π). For example, with xa = -1 and ya = -1,
            // Atan gives π/4, the ya step gives 3π/4 and the xa step gives 5π/4.
            var angle1a = System.Math.Atan(xa / ya);

            if (ya < 0)
            {
                angle1a = System.Math.PI - System.Math.Abs(angle1a);
            }

            if (xa < 0)
            {
                angle1a = 2 * System.Math.PI - System.Math.Abs(angle1a);
            }

            var angle2a = System.Math.Atan(xe / ye);

            if (ye < 0)
            {
                angle2a = System.Math.PI - System.Math.Abs(angle2a);
            }

            if (xe < 0)
            {
                angle2a = 2 * System.Math.PI - System.Math.Abs(angle2a);
            }


            // Trace with the turning point at the origin, start (0,1) and end (1,0): angle1a = 0
            // and angle2a = π/2, so the bisector is π/4.
            double middleAngel = angle1a + ((angle2a - angle1a) / 2);

            // Values above π are mapped into (-π, π]. The next steps fold the angle into [0, π/2]
            // and keep its sign and quadrant in rotateleft and greaterThenPi, so the offset signs
            // can be restored afterwards.
            if (middleAngel > System.Math.PI)
            {
                middleAngel = -(2 * System.Math.PI - middleAngel);    
            }

            var rotateleft = middleAngel < 0;

            var greaterThenPi = System.Math.Abs(middleAngel) > System.Math.PI / 2;

            if (!greaterThenPi)
            {
                middleAngel = System.Math.Abs(middleAngel);
            }
            else
            {
                middleAngel = System.Math.PI - System.Math.Abs(middleAngel);
            }

            var offsetX = System.Math.Sin(middleAngel) * height;
            var offsetY = System.Math.Cos(middleAngel) * height;

            offsetX = rotateleft ? -offsetX : offsetX;
            offsetY = greaterThenPi ? -offsetY : offsetY;

            // In the trace above, angle1a < angle2a, so the offset (0.707·height, 0.707·height) is
            // flipped and the midpoint lands at (-0.707·height, -0.707·height).
            if (angle1a < angle2a)
            {
                offsetX = -offsetX;
                offsetY = -offsetY;
            }


            var midpoint = new XYZ(offsetX + turningPoint.X, offsetY + turningPoint.Y, 0);


            // 0.003 is the tolerance for treating this end as the joint with the previous curve.
            if (endPoint.IsAlmostEqualTo(lastPoint, 0.003))
            {
                var tempPoint = startPoint;
				startPoint = endPoint;
                endPoint = tempPoint;
            }

            lastPoint = endPoint;

			return RevitApiAbstraction.CreateArc(document, startPoint, endPoint, midpoint);
        }
    }
}
