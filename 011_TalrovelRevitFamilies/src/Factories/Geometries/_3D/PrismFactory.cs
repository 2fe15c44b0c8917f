/*
 * Builds a regular prism: a polygon with Parameter3 corners, inscribed in a circle of diameter
 * Parameter2, is drawn in the XY plane and extruded by Parameter1. The sketch plane carrying the
 * extrusion is then given a quarter turn about the Y axis and placed by
 * GeometrieHelper.TransformElement, so the returned solid itself is never moved directly.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("VKNT")]
    internal class PrismFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            var plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
            
            var sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, plane);

            var length = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);
            var outerDiameter = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);
            var vertices = GeometrieHelper.GetParameter(gestaltdaten.Parameter3);

            var curveArrayArray = new CurveArrArray();
            var curveArray = new CurveArray();

            var angle = 2 * System.Math.PI / vertices;

            var firstPoint = XYZ.Zero;
            var lastPoint = XYZ.Zero;

            // Corners start at (0, r) and advance clockwise by 2π/vertices; with 4 corners and
            // diameter 2 they are (0,1), (1,0), (0,-1) and (-1,0). Each corner after the first is
            // joined to its predecessor, and a zero lastPoint marks that no corner exists yet.
            for (var i = 0; i < vertices; i++)
            {
                var x = System.Math.Sin(angle * i) * outerDiameter / 2;
                var y = System.Math.Cos(angle * i) * outerDiameter / 2;

                var xyz = new XYZ(x, y, 0);

                if (!lastPoint.IsZeroLength())
                {
                    curveArray.Append(RevitApiAbstraction.CreateLine(document, lastPoint, xyz));
                }

                lastPoint = xyz;

                if (firstPoint.IsZeroLength())
                {
                    firstPoint = xyz;
                }
            }

            // The closing edge joins the last corner back to the first, completing the loop.
            curveArray.Append(RevitApiAbstraction.CreateLine(document, lastPoint, firstPoint));

            curveArrayArray.Append(curveArray);

            var solid = document.FamilyCreate.NewExtrusion(true, curveArrayArray, sketchPlane, length);

            ElementTransformUtils.RotateElement(document, sketchPlane.Id, RevitApiAbstraction.CreateLine(document, XYZ.Zero, XYZ.BasisY), System.Math.PI / 2);
            GeometrieHelper.TransformElement(sketchPlane, gestaltdaten);

            return solid;
        }
    }
}
