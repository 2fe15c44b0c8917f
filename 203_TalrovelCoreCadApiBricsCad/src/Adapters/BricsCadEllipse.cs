/*
 * Maps ellipses between CadEllipse, which has separate X and Y radii, and a BricsCAD Ellipse,
 * which is defined by a major-axis vector and a radius ratio. Going to BricsCAD, the larger radius
 * decides whether the major axis lies along X or along Y. The scaled major length and the radius
 * ratio then define a full closed ellipse. Coming back, center and axis lengths are read from the
 * entity, divided by ScaleFactor and then assigned.
 */
using System;
using System.Linq;
using Teigha.DatabaseServices;
using Bricscad.Runtime;
using Teigha.Geometry;
using BricscadApp;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Represents a Bricscad implementation of the Ellipse adapter.
    /// </summary>
    public class BricsCadEllipse : BricsCadAdapter
    {
        public BricsCadEllipse(Bricscad.ApplicationServices.Document document) 
            : base(document)
        {
        }

        public override CadObjectType GetCadObjectType()
        {
            return CadObjectType.Ellipse;
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            return new Ellipse();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadEllipse();
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadEllipse cadEllipse = cadGraphicObject as CadEllipse;

            if (cadEllipse == null)
                return;

            Ellipse bricsCadEllipse = entity as Ellipse;

            if (bricsCadEllipse == null)
                return;

            cadEllipse.InitScaleData();
            cadEllipse.MultiplyScaleData(ScaleFactor);

            // When RadiusY is smaller, the major axis lies along X. For example, RadiusX 4 and
            // RadiusY 2 give a ratio of 0.5.
            if (cadEllipse.RadiusY < cadEllipse.RadiusX)
            { 
                // Math.Min keeps the ratio at most 1.
                double ratio = Math.Min(cadEllipse.RadiusY / cadEllipse.RadiusX, 1);
                // The parameter range 0 to 2π makes the ellipse closed rather than an elliptical
                // arc.
                bricsCadEllipse.Set(cadEllipse._scaleData._center, Vector3d.ZAxis, Vector3d.XAxis * cadEllipse._scaleData._majorLength, ratio, 0, 2 * Math.PI);
            }
            else
            { 
                // Otherwise the major axis lies along Y. Equal radii also take this branch, with a
                // ratio of 1.
                double ratio = Math.Min(cadEllipse.RadiusX / cadEllipse.RadiusY, 1);
                bricsCadEllipse.Set(cadEllipse._scaleData._center, Vector3d.ZAxis, Vector3d.YAxis * cadEllipse._scaleData._majorLength, ratio, 0, 2 * Math.PI);
            }
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadEllipse cadEllipse = cadGraphicObject as CadEllipse;

            if (cadEllipse == null)
                return;

            Ellipse bricsCadEllipse = entity as Ellipse;

            if (bricsCadEllipse == null)
                return;

            cadEllipse._scaleData._center = bricsCadEllipse.Center;

            // A major axis within 0.01 radians of the X axis counts as horizontal, and its axis
            // lengths are copied directly.
            if (Math.Abs(bricsCadEllipse.MajorAxis.GetAngleTo(Vector3d.XAxis)) < 0.01)
            { 
                cadEllipse._scaleData._majorLength = bricsCadEllipse.MajorAxis.Length;
                cadEllipse._scaleData._minorLength = bricsCadEllipse.MinorAxis.Length;
            }
            else
            {
                double ratio = bricsCadEllipse.MajorAxis.Length / bricsCadEllipse.MinorAxis.Length;
                cadEllipse._scaleData._majorLength = bricsCadEllipse.MinorAxis.Length * ratio;
                cadEllipse._scaleData._minorLength = bricsCadEllipse.MajorAxis.Length * ratio;
            }

            // Scaling back follows the same divide-then-assign order as the other adapters.
            cadEllipse.DivideScaleData(ScaleFactor);
            cadEllipse.AssignScaleData();
        }
    }
}
