/*
 * Builds a cone as a swept blend along the X axis, from the origin to the length in Parameter1. It
 * blends between two circular profiles whose sizes come from Parameter2 and Parameter3.
 */
using System;
using Autodesk.Revit.DB;
using Microsoft.Practices.Unity;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    /// <summary>
    /// Erzeugt einen Kegel
    /// </summary>
    [SolidFactoryRegistrationAttribute("KEGL")]
    internal class ConeFactory : SolidFactory
    {
        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            Plane plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);
            SketchPlane sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, plane);
            
            double laenge = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter1);
            double profil1 = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter2);
            double profil2 = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter3);

            // Each profile is one closed loop of two half arcs, 0 to π and π to 2π, around the
            // origin in the XY plane. Each loop sits in its own CurveArrArray, the type
            // NewCurveLoopsProfile takes.
            CurveArrArray geometry1 = new CurveArrArray();

            CurveArray geometry2 = new CurveArray();
            geometry1.Append(geometry2);
            geometry2.Append(RevitApiAbstraction.CreateArc(document,
                XYZ.Zero, profil1, 0, Math.PI, XYZ.BasisX, XYZ.BasisY));
            geometry2.Append(RevitApiAbstraction.CreateArc(document,
                XYZ.Zero, profil1, Math.PI, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY));

            CurveArrArray geometry3 = new CurveArrArray();

            CurveArray geometry4 = new CurveArray();
            geometry3.Append(geometry4);
            geometry4.Append(RevitApiAbstraction.CreateArc(document,
                XYZ.Zero, profil2, 0, Math.PI, XYZ.BasisX, XYZ.BasisY));
            geometry4.Append(RevitApiAbstraction.CreateArc(document,
                XYZ.Zero, profil2, Math.PI, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY));

            SweepProfile profileExt1 = document.Application.Create.NewCurveLoopsProfile(geometry1);
            SweepProfile profileExt2 = document.Application.Create.NewCurveLoopsProfile(geometry3);

            // The path runs along +X for laenge feet, so profile 1 sits at the origin and profile
            // 2 at x = laenge.
            Line axis = RevitApiAbstraction.CreateLine(document, XYZ.Zero, new XYZ(laenge, 0, 0));

            SweptBlend sweptBlend = document.FamilyCreate.NewSweptBlend(true,
                axis, sketchPlane, profileExt1, profileExt2);

            // Placement is applied to the swept blend itself, whereas the cylinder and Dreikant
            // factories apply it to their sketch plane.
            sweptBlend.TransformElement(gestaltdaten);
            return sweptBlend;
        }
    }
}
