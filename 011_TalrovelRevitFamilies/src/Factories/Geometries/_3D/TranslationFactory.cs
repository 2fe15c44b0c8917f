/*
 * Extrudes a 2D profile taken from a sibling shape record: Parameter5 is the Index of the sibling
 * with the same Satzart, Create2DGeometrie builds the profile loop for that index, and Parameter4
 * gives the extrusion depth. The vector from Parameter1–3 only chooses the side, by flipping the
 * sign of the depth. The sketch plane is placed with this record's transform data and then with
 * the sibling's.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Microsoft.Practices.Unity;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("TRAN")]
    internal class TranslationFactory : ComplexFactory
    {
        public TranslationFactory(IUnityContainer unityContainer, ILogWriter logWriter) : base(unityContainer, logWriter)
        {
        }


        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            var depth = GeometrieHelper.GetParameterInFeetWithToleranceCheck(gestaltdaten.Parameter4);

            var elementIndex = (int)GeometrieHelper.GetParameter(gestaltdaten.Parameter5);
   
            XYZ rotationvector = GeometrieHelper.GetVector(gestaltdaten.Parameter1, gestaltdaten.Parameter2,
                                                gestaltdaten.Parameter3);
 
            // Single throws unless exactly one sibling has this Index and Satzart.
            Gestaltdaten record = ((Vdi3805Record)gestaltdaten.ParentRecord).SubRecords
                                                      .OfType<Gestaltdaten>()
                                                      .Single(item => item.Index == elementIndex && item.Satzart == gestaltdaten.Satzart);

            var geometryPlane = RevitApiAbstraction.CreatePlane(GeometrieHelper.GetXVector(record).Normalize(), GeometrieHelper.GetYVector(record).Normalize(), XYZ.Zero);
            
            // AngleTo gives a value from 0 to π; above π/2 the vector points away from the sibling
            // plane's normal, so the depth is negated. For example, an anti-parallel vector gives
            // π and a negative depth.
            double rotationangle = geometryPlane.Normal.AngleTo(rotationvector);
            
            if (System.Math.Abs(rotationangle) > System.Math.PI / 2)
            {
                depth = -depth;
            }

            var plane = RevitApiAbstraction.CreatePlane(XYZ.BasisX, XYZ.BasisY, XYZ.Zero);

            var sketchplane = RevitApiAbstraction.CreateSketchPlane(document, plane);

            
            var curveArrayArray = new CurveArrArray();
            curveArrayArray.Append(Create2DGeometrie(document, gestaltdaten, elementIndex));
           
            var solid = document.FamilyCreate.NewExtrusion(true, curveArrayArray, sketchplane, depth);

            // Both transforms act on the same sketch plane, in this order.
            GeometrieHelper.TransformElement(sketchplane, gestaltdaten);
            GeometrieHelper.TransformElement(sketchplane, record);

            return solid;
        }
    }
}
