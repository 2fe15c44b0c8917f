/*
 * Builds a sphere of radius Parameter1 centred at the origin. It revolves a half disc, an arc from
 * 0 to π closed by its diameter, a full turn about that diameter, then places the result by
 * transforming the sketch plane with the record's data.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("KUGL")]
    internal class SphereFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            Plane plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
     
            SketchPlane sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, plane);

            var radius = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);

            var curveArrayArray = new CurveArrArray();
            var curveArray = new CurveArray();

            curveArrayArray.Append(curveArray);

            var arc = RevitApiAbstraction.CreateArc(document, RevitApiAbstraction.GetPlaneFromSketchPlane(sketchPlane),radius, 0, System.Math.PI);
            
            curveArray.Append(arc);

            // The diameter from (-r,0,0) to (r,0,0) both closes the loop with the arc's ends and
            // serves as the revolution axis.
            var line = RevitApiAbstraction.CreateLine(document, (new XYZ(XYZ.Zero.X - radius, XYZ.Zero.Y, XYZ.Zero.Z)), (new XYZ(XYZ.Zero.X + radius, XYZ.Zero.Y, XYZ.Zero.Z)));

            curveArray.Append(line);

            var solid = document.FamilyCreate.NewRevolution(true, curveArrayArray, sketchPlane, line, 0, 2 * System.Math.PI);

            GeometrieHelper.TransformElement(sketchPlane, gestaltdaten);

            return solid;
        }
    }
}
