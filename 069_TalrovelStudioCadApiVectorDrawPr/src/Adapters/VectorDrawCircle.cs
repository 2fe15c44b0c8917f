/*
 * Converts a CadCircle to a VectorDraw vdCircle and back. Center and radius pass through the CAD
 * object's scale data: they are multiplied by ScaleFactor on the way to the figure and divided by
 * it on the way back. With a factor of 2, a radius of 5 becomes 10 in the figure and reads back as
 * 5. CreateFigure, ChangeFigure and CreateGraphicObject set _figureCircle before the copy methods
 * read it.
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
    public class VectorDrawCircle : VectorDrawAdapter
    {
        protected vdCircle _figureCircle;

        public CadCircle CircleToCAD
        {
            get
            {
                return this.GraphicObject as CadCircle;
            }
        }
        protected CadCircle CircleFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureCircle = new vdCircle();
            _figureCircle.SetUnRegisterDocument(doc);
            _figureCircle.setDocumentDefaults();

            CopyBaseDataToFigure(CircleToCAD, _figureCircle, doc);
            CopySpecificDataToFigure(doc);

            return _figureCircle;
        }

        public override void ChangeFigure(vdDocument doc)
        {

            if (String.IsNullOrEmpty(CircleToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            // A handle that is not found and one that points to a figure of another type both
            // leave the field null and end in the same exception.
            vdObject actObject = doc.FindFromHandle(new vdHandle(CircleToCAD.Handle), typeof(vdFigure));

            _figureCircle = actObject as vdCircle;

            if (_figureCircle != null)
            {
                _figureCircle.SetUnRegisterDocument(doc);
                CopyBaseDataToFigure(CircleToCAD, _figureCircle, doc);
                CopySpecificDataToFigure(doc);
                _figureCircle.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdCircle");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // Scale data is initialised, then multiplied, and only then copied into the figure.
            CircleToCAD.InitScaleData();
            CircleToCAD.MultiplyScaleData(ScaleFactor);
            _figureCircle.Center = CircleToCAD._scaleData._center.AsVdrawPoint();
            _figureCircle.Radius = CircleToCAD._scaleData._radius;
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureCircle, CircleFromCAD);
            CircleFromCAD._scaleData._center = _figureCircle.Center.AsTeighaPoint();
            CircleFromCAD._scaleData._radius = _figureCircle.Radius;
            CircleFromCAD.DivideScaleData(ScaleFactor);
            CircleFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdCircle; the as-cast leaves the field null for any other type.
            _figureCircle = figure as vdCircle;
            CircleFromCAD = new CadCircle() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);
            return this.CircleFromCAD;
        }
    }
}
