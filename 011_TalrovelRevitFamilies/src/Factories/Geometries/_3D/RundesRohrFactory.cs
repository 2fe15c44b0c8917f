/*
 * Builds a ring-shaped pipe by sweeping a rectangular profile, Parameter1 wide and Parameter2
 * high, around a full circle of radius Parameter3 in the XY plane centred at the origin. The sweep
 * is then given a quarter turn about the Y axis and placed with the record's transform data.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("RURO")]
    internal class RundesRohrFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            // Parameters are not read in order: Parameter2 is the profile height and Parameter3
            // the path radius.
            var width = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);
            var radius = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter3);
            var height = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);

            var curveArrayArray = new CurveArrArray();
            var curveArray = new CurveArray();
            curveArrayArray.Append(curveArray);

            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(0, 0, 0), new XYZ(width, 0, 0)));
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(width, 0, 0), new XYZ(width, height, 0)));
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(width, height, 0), new XYZ(0, height, 0)));
            curveArray.Append(RevitApiAbstraction.CreateLine(document, new XYZ(0, height, 0), new XYZ(0, 0, 0)));

            // The profile is the rectangle with corners (0,0), (width,0), (width,height) and
            // (0,height). It is converted into the curve-loops profile that NewSweep takes.
            var curveLoopsProfile = document.Application.Create.NewCurveLoopsProfile(curveArrayArray);

            var unboundCurveArray = new CurveArray();

            var plane = RevitApiAbstraction.CreatePlane(XYZ.BasisZ, XYZ.Zero);
            var sketchplane = RevitApiAbstraction.CreateSketchPlane(document, plane);

            // The circular path is given as two half arcs, 0 to π and π to 2π, which together
            // close the circle.
            unboundCurveArray.Append(RevitApiAbstraction.CreateArc(document, plane, radius, 0, System.Math.PI));
            unboundCurveArray.Append(RevitApiAbstraction.CreateArc(document, plane, radius, System.Math.PI,
                                                                   2 * System.Math.PI));

            // ProfilePlaneLocation.Start with index 0 places the profile at the start of the first
            // path arc.
            var solid = document.FamilyCreate.NewSweep(true, unboundCurveArray, sketchplane, curveLoopsProfile, 0,
                                                       ProfilePlaneLocation.Start);

            ElementTransformUtils.RotateElement(document, solid.Id,
                                                RevitApiAbstraction.CreateLine(document, XYZ.Zero, XYZ.BasisY),
                                                System.Math.PI / 2);

            GeometrieHelper.TransformElement(solid, gestaltdaten);

            return solid;
        }
    }
}
