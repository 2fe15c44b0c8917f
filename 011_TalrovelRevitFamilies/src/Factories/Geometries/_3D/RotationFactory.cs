/*
 * Builds a revolved solid for ROTA records. Parameter8 names the first record of a 2D profile
 * chain, which ComplexFactory turns into curves. Parameters 1 to 3 give the axis direction, 4 to 6
 * a point on the axis, and 7 the angle. The axis is mapped by the inverse of the first record's
 * transform and flattened onto z = 0, and the profile is revolved about it in the XY plane.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Microsoft.Practices.Unity;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    /// <summary>
    /// Erzeugt einen Rotationskörper vsm. TAG3805 Norm
    /// </summary>
    [SolidFactoryRegistrationAttribute("ROTA")]
    internal class RotationFactory : ComplexFactory
    {
        public RotationFactory(IUnityContainer unityContainer, ILogWriter logWriter)
            : base(unityContainer, logWriter)
        {
        }

        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            XYZ rotationVector = GeometrieHelper.GetVector(gestaltdaten.Parameter1, gestaltdaten.Parameter2, gestaltdaten.Parameter3);
            XYZ rotationPoint = GeometrieHelper.GetPositionInFeet(gestaltdaten.Parameter4, gestaltdaten.Parameter5, gestaltdaten.Parameter6);
            double rotationAngle = GeometrieHelper.GetParameter(gestaltdaten.Parameter7);
            int elementIndex = (int)GeometrieHelper.GetParameter(gestaltdaten.Parameter8);

            CurveArray transformed2DCurves = Create2DGeometrie(document, gestaltdaten, elementIndex);             

            // The first record is found with the same Index and Satzart match as in Get2DElements.
            // Its transform is inverted for the axis and later passed to TransformElement.
            Gestaltdaten master = gestaltdaten.ParentRecord.SubRecords.OfType<Gestaltdaten>().Single(item => item.Index == elementIndex && item.Satzart == gestaltdaten.Satzart);
            Transform transform = master.GetTransform();

            Line rotationAxsis = CreateRotationAxsis(document, rotationPoint, rotationVector, transform);
            GenericForm rotationElement = CreateRotationElement(document, transformed2DCurves, rotationAngle, rotationAxsis);
            
            // The first record's placement is applied before the ROTA record's own.
            rotationElement.TransformElement(master);
            rotationElement.TransformElement(gestaltdaten);
            return rotationElement;
        }

        /// <summary>
        /// Keeps only X and Y of the mapped origin and unit direction. Example: mapped origin (1,
        /// 2, 3) and direction (0, 0.6, 0.8) give a line from (1, 2, 0) to (1, 2.6, 0).
        /// </summary>
        private static Line CreateRotationAxsis(Document document, XYZ rotationPoint, XYZ rotationVector, Transform transform)
        {
            Line originalAxsis = RevitApiAbstraction.CreateLine(document, rotationPoint, rotationPoint + rotationVector).GetTransformed(transform.Inverse) as Line;
            return RevitApiAbstraction.CreateLine(document, new XYZ(originalAxsis.Origin.X, originalAxsis.Origin.Y, 0), new XYZ(originalAxsis.Origin.X + originalAxsis.Direction.X, originalAxsis.Origin.Y + originalAxsis.Direction.Y, 0));
        }

        private static GenericForm CreateRotationElement(Document document, CurveArray transformedCurves, double rotationAngle, Line rotationAxsis)
        {
            CurveArrArray geometry = new CurveArrArray();

            geometry.Append(transformedCurves);
            Plane refPlane = RevitApiAbstraction.CreatePlane(XYZ.BasisZ, XYZ.Zero);
            SketchPlane sketchPlane = RevitApiAbstraction.CreateSketchPlane(document, refPlane);
            // The revolution runs from 0 to the Parameter7 value times a negative constant, so the
            // record's angle has its sign reversed.
            return document.FamilyCreate.NewRevolution(true, geometry, sketchPlane, rotationAxsis, -0.017_453_292_519_943_295 * rotationAngle, 0);
        }
    }
}
