/*
 * Builds a full circle in the XY plane, centred at Parameter3/4 with radius Parameter2, as one arc
 * from 0 to 2π on the world X and Y axes. Unlike the line and arc factories, it neither reads nor
 * updates lastPoint.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._2D
{
	[GeometrieFactoryRegistration("KREI")]
	public class KreisFactory: IGeometryFactory
    {
        public Curve Create(Document document, Gestaltdaten gestaltdaten, ref XYZ lastPoint)
        {
            var radius = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter2);
            var x = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter3);
            var y = GeometrieHelper.GetParameterInFeet(gestaltdaten.Parameter4);

            var sp = new XYZ(x, y, 0);

               
            var arc =  RevitApiAbstraction.CreateArc(document, sp, radius, 0, 2 * System.Math.PI, XYZ.BasisX, XYZ.BasisY);

            return arc;
        }
    }
}
