/*
 * Builds a cuboid by extruding a Parameter1 × Parameter2 rectangle, with one corner at the origin,
 * by Parameter3 along the sketch plane's normal. It is then positioned by transforming its sketch
 * plane with the record's placement data.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("QUAD")]
    internal class QuaderFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            var plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
            var sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, plane);

            var length = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);
            var width = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);
            var height = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter3);

            var curveArrayArray = new CurveArrArray();
            var curveArray = new CurveArray();

            // The four edges run counter-clockwise, (0,0) → (length,0) → (length,width) →
            // (0,width) → back, and each starts where the previous one ends, so the loop is
            // closed.
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(0, 0, 0), new XYZ(length, 0, 0)));
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(length, 0, 0), new XYZ(length, width, 0)));
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(length, width, 0), new XYZ(0, width, 0)));
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(0, width, 0), new XYZ(0, 0, 0)));

            curveArrayArray.Append(curveArray);

            var solid = document.FamilyCreate.NewExtrusion(true, curveArrayArray, sketchPlane, height);

            // The placement is applied to the sketch plane rather than to the returned extrusion.
            GeometrieHelper.TransformElement(sketchPlane, gestaltdaten);

            return solid;
        }
    }
}
