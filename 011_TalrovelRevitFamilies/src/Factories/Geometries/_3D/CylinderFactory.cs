/*
 * Builds a cylinder for ZYLI records by extruding a circle of radius Parameter2, drawn in the XY
 * plane, by the length in Parameter1. The sketch plane is then given a quarter turn about Y.
 */
using System;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistrationAttribute("ZYLI")]
    internal class CylinderFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            double laenge = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);
            double radius = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);

            Plane plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
            SketchPlane sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, plane);
            // Circle start and central points.    
            CurveArrArray geometry = new CurveArrArray();
            // Two half arcs, 0 to π and π to 2π, form the closed circular loop.
            CurveArray curveArray = new CurveArray();
            XYZ centralPoint = new XYZ(0, 0, 0);
            // Define an arc
            curveArray.Append(RevitApiAbstraction.CreateArc(
                document, centralPoint, radius, 0.0, Math.PI, XYZ.BasisX, XYZ.BasisY));
            curveArray.Append(RevitApiAbstraction.CreateArc(
                document, centralPoint, radius, Math.PI, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY));
            // Create the geometry from the arc
            geometry.Append(curveArray);
            // The extrusion runs along the sketch plane normal, +Z, up to laenge. The quarter turn
            // about +Y that follows maps +Z to +X, so (0, 0, laenge) ends up at (laenge, 0, 0).
            Extrusion element = document.FamilyCreate.NewExtrusion(
                true, geometry, sketchPlane, laenge);             
            // Drehung des Körpers auf die X-Achse, da die Kreisgeometrie in der Y-Achse gezeichnet ist
            ElementTransformUtils.RotateElement(
                document,
                sketchPlane.Id,
                RevitApiAbstraction.CreateLine(document, XYZ.Zero, XYZ.BasisY),
                Math.PI / 2);

            // Like the rotation, placement targets the sketch plane element rather than the
            // returned extrusion.
            sketchPlane.TransformElement(gestaltdaten);
            return element;
        }
    }
}
