/*
 * Builds a straight line in the XY plane from Parameter2/3 to Parameter4/5 and keeps the ref
 * lastPoint chain running. When the end lies within 0.003 of the previous curve's end, the
 * direction is reversed, and lastPoint becomes the new end.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._2D
{
    [GeometrieFactoryRegistration("STRE")]
    public class LineFactory : IGeometryFactory
    {
        public Curve Create(Document document, Gestaltdaten gestaltdaten, ref XYZ lastPoint)
        {
            var startX = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter2);
            var startY = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter3);
            var endX = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter4);
            var endY = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter5);

            var startPoint = new XYZ(startX, startY, 0);
            var endPoint = new XYZ(endX, endY, 0);

            if (endPoint.IsAlmostEqualTo(lastPoint, 0.003))
            {
                var tempPoint = startPoint;
                startPoint = endPoint;
                endPoint = tempPoint;
            }

            lastPoint = endPoint;

            // If line creation throws, lastPoint falls back to this line's start and null is
            // returned, so callers must handle a null curve rather than an exception.
            try
            {
                return RevitApiAbstraction.CreateLine(document, startPoint, endPoint);
            }
            catch (System.Exception)
            {
                lastPoint = startPoint;
                return null;
            }
        }
    }
}
