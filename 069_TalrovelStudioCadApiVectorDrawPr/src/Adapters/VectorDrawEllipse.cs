/*
 * Converts a CadEllipse to a VectorDraw vdEllipse and back. Major length, minor length and center
 * pass through the CAD object's scale data. They are multiplied by ScaleFactor when written to the
 * figure and divided by it when read back into a new CadEllipse. CreateFigure and ChangeFigure
 * fill the figure, CreateGraphicObject reads one, and all three set _figureEllipse before the copy
 * methods use it.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using System;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawEllipse : VectorDrawAdapter
    {
        protected vdEllipse _figureEllipse;
        public CadEllipse EllipseToCAD
        {
            get
            {
                return this.GraphicPrimitive as CadEllipse;
            }
        }
        protected CadEllipse EllipseFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureEllipse = new vdEllipse();
            _figureEllipse.SetUnRegisterDocument(doc);
            _figureEllipse.setDocumentDefaults();

            CopyBaseDataToFigure(EllipseToCAD, _figureEllipse, doc);
            CopySpecificDataToFigure(doc);

            return _figureEllipse;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // A null or empty handle is rejected before any lookup, since FindFromHandle needs it
            // to locate the existing figure.
            if (String.IsNullOrEmpty(EllipseToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            vdObject actObject = doc.FindFromHandle(new vdHandle(EllipseToCAD.Handle), typeof(vdFigure));

            // Null here covers both a missing handle and a figure that is not an ellipse.
            _figureEllipse = actObject as vdEllipse;

            if (_figureEllipse != null)
            {
                _figureEllipse.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(EllipseToCAD, _figureEllipse, doc);
                CopySpecificDataToFigure(doc);
                _figureEllipse.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdEllipse");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            EllipseToCAD.InitScaleData();
            EllipseToCAD.MultiplyScaleData(ScaleFactor);
            // These three values are taken after multiplication. With ScaleFactor 2, axis lengths
            // 4 and 2 are written as 8 and 4.
            _figureEllipse.MajorLength = EllipseToCAD._scaleData._majorLength;
            _figureEllipse.MinorLength = EllipseToCAD._scaleData._minorLength;
            _figureEllipse.Center = EllipseToCAD._scaleData._center.AsVdrawPoint();
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureEllipse, EllipseFromCAD);
            // Lengths and center are read first, then DivideScaleData reverses the factor and
            // AssignScaleData writes the values back.
            EllipseFromCAD._scaleData._majorLength = _figureEllipse.MajorLength;
            EllipseFromCAD._scaleData._minorLength = _figureEllipse.MinorLength;
            EllipseFromCAD._scaleData._center = _figureEllipse.Center.AsTeighaPoint();
            EllipseFromCAD.DivideScaleData(ScaleFactor);
            EllipseFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdEllipse; the as-cast leaves the field null for any other
            // type.
            _figureEllipse = figure as vdEllipse;
            EllipseFromCAD = new CadEllipse() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);
            return this.EllipseFromCAD;
        }
    }
}
