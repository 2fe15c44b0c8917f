/*
 * Builds a torus segment by sweeping a circular profile of radius Parameter3 along an arc of
 * radius Parameter2 spanning Parameter1 degrees. The path is assembled from half-turn arcs plus a
 * remainder. The finished sweep is rotated about Z, shifted along Y and placed with the record's
 * transform data.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("TOBO")]
    internal class TorusFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            var angle = GeometrieHelper.GetParameter(gestaltdaten.Parameter1);
            var torusradius = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);
            var innerRadius = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter3);

            //innerRadius must be smaller than torusradius
            if(innerRadius >= torusradius)
                innerRadius = torusradius - 0.01;

            var curveArrayArray = new CurveArrArray();
            var curveArray = new CurveArray();
            curveArrayArray.Append(curveArray);
            
            // The profile circle, centred at the origin, is built from two half arcs so that the
            // loop is closed.
            var arc1 = RevitApiAbstraction.CreateArc(document, XYZ.Zero, innerRadius,0, System.Math.PI, XYZ.BasisX, XYZ.BasisY);

            var arc2 = RevitApiAbstraction.CreateArc(document, XYZ.Zero, innerRadius, System.Math.PI, 2*System.Math.PI, XYZ.BasisX, XYZ.BasisY);
        
            curveArray.Append(arc1);
            curveArray.Append(arc2);
            
            var curveLoopsProfile = document.Application.Create.NewCurveLoopsProfile(curveArrayArray);

            var unboundCurveArray = new CurveArray();

            var plane = RevitApiAbstraction.CreatePlane(XYZ.BasisZ, XYZ.Zero);

            // The cast applies to angle before the division, so this is integer division. For 270
            // degrees, arcCount is 1, giving one π arc from 0, and the remainder of 90 adds an arc
            // from π to 1.5π.
            var arcCount = (int)angle / 180;
            var currentAngleStart = 0.0;

            for (int i = 0; i < arcCount; i++)
            {
                unboundCurveArray.Append(RevitApiAbstraction.CreateArc(document, plane, torusradius, currentAngleStart,  currentAngleStart + System.Math.PI));

                currentAngleStart += System.Math.PI;
            }

            if((int) angle % 180 > 0)
            {
                unboundCurveArray.Append(RevitApiAbstraction.CreateArc(document, plane, torusradius, currentAngleStart, currentAngleStart + System.Math.PI / 180 * (angle - arcCount * 180))); 
            }


            var solid = document.FamilyCreate.NewSweep(true, unboundCurveArray, RevitApiAbstraction.CreateSketchPlane(document, plane), curveLoopsProfile, 0, ProfilePlaneLocation.Start);

            // A point at (torusradius,0,0) is carried to (0,-torusradius,0) by this quarter turn
            // and back to the origin by the move along +Y.
            ElementTransformUtils.RotateElement(document, solid.Id, RevitApiAbstraction.CreateLine(document, XYZ.Zero, XYZ.BasisZ), -1 * System.Math.PI / 2);
            ElementTransformUtils.MoveElement(document, solid.Id, new XYZ(0 , torusradius, 0));

            GeometrieHelper.TransformElement(solid, gestaltdaten);

            return solid;
        }
    }
}
