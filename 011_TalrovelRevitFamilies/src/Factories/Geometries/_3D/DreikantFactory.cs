/*
 * Builds a three-edged prism for DREI records. It draws a right triangle with legs Parameter2
 * along +Y and Parameter3 along −X, extrudes it by Parameter1, and then gives the sketch plane a
 * quarter turn about Y.
 */
using System;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    /// <summary>
    /// Erzeugt einen Dreikant vsm. TAG3805 Norm 
    /// </summary>
    [SolidFactoryRegistrationAttribute("DREI")]
    internal class DreikantFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            Plane plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
            SketchPlane sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, plane);

            double laenge = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);
            double breite1 = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);
            double breite2 = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter3);

            // Base Sketch   
            CurveArrArray lstOutLine = new CurveArrArray();
            // The three lines form one closed loop with its right angle at the origin. Example:
            // breite1 = 1 and breite2 = 2 give corners (0,0), (0,1) and (-2,0).
            CurveArray array = new CurveArray();

            // Creates the lines for the base sketch so that it forms a triangle.

            array.Append(RevitApiAbstraction.CreateLine(
                document, new XYZ(0, 0, 0), new XYZ(0, breite1, 0)));
            array.Append(RevitApiAbstraction.CreateLine(
                document, new XYZ(0, breite1, 0), new XYZ(-breite2, 0, 0)));
            array.Append(RevitApiAbstraction.CreateLine(
                document, new XYZ(-breite2, 0, 0), new XYZ(0, 0, 0)));

            lstOutLine.Append(array);

            Extrusion dreikant = document.FamilyCreate.NewExtrusion(
                true, lstOutLine, sketchPlane, laenge);                        

            // A quarter turn about +Y sends (x, y, z) to (z, y, −x). The extrusion depth moves
            // onto +X, and the corner (-2, 0, 0) lands at (0, 0, 2).
            ElementTransformUtils.RotateElement(
                document, 
                sketchPlane.Id,
                RevitApiAbstraction.CreateLine(document, XYZ.Zero, XYZ.BasisY),
                Math.PI / 2);

            // Placement is applied to the sketch plane, while the extrusion is what gets returned.
            sketchPlane.TransformElement(gestaltdaten);
            return dreikant;
        }
    }
}
