/*
 * Converts a CadEllipse to a VectorDraw vdEllipse and back. CreateFigure builds a new ellipse, and
 * ChangeFigure rewrites one found by handle. Both copy the base data and then the scaled center
 * and major and minor lengths. CreateGraphicObject reads a figure into a new CadEllipse through
 * CopyDataToCadObject, dividing by the same ScaleFactor. The _figureEllipse field must be set by
 * one of these entry methods before the copy methods run.
 */
namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.TeighaExtensions;
    using global::VectorDraw.Professional.vdFigures;
    using global::VectorDraw.Professional.vdObjects;
    using global::VectorDraw.Professional.vdPrimaries;

    public class VectorDrawEllipse : VectorDrawAdapter
    {
        protected vdEllipse _figureEllipse;

        public CadEllipse EllipseToCAD => this.GraphicPrimitive as CadEllipse;
        protected CadEllipse EllipseFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            this._figureEllipse = new vdEllipse();
            this._figureEllipse.SetUnRegisterDocument(doc);
            this._figureEllipse.setDocumentDefaults();
            this.CopyBaseDataToFigure(this.EllipseToCAD, this._figureEllipse, doc);
            this.CopySpecificDataToFigure(doc);
            return this._figureEllipse;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // Only a figure already in the document can be changed, so an empty or null handle
            // throws before the lookup.
            if (string.IsNullOrEmpty(this.EllipseToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new global::VectorDraw.Professional.vdObjects.vdHandle(this.EllipseToCAD.Handle), typeof(global::VectorDraw.Professional.vdPrimaries.vdFigure));
            // A handle that is not found and a figure that is not an ellipse both reach the
            // exception below.
            this._figureEllipse = figure as vdEllipse;
            if (this._figureEllipse != null)
            {
                this._figureEllipse.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.EllipseToCAD, this._figureEllipse, doc);
                this.CopySpecificDataToFigure(doc);
                // Update refreshes the figure after its properties have been rewritten.
                this._figureEllipse.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdEllipse");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // Only the major length, minor length and center are set here. They come from
            // _scaleData after it is scaled by ScaleFactor.
            this.EllipseToCAD.InitScaleData();
            this.EllipseToCAD.MultiplyScaleData(this.ScaleFactor);
            this._figureEllipse.MajorLength = this.EllipseToCAD._scaleData._majorLength;
            this._figureEllipse.MinorLength = this.EllipseToCAD._scaleData._minorLength;
            this._figureEllipse.Center = this.EllipseToCAD._scaleData._center.AsVdrawPoint();
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(this._figureEllipse, this.EllipseFromCAD);

            // The three values read from the figure go into _scaleData and are divided by
            // ScaleFactor before AssignScaleData hands them to the object.
            this.EllipseFromCAD._scaleData._majorLength = this._figureEllipse.MajorLength;
            this.EllipseFromCAD._scaleData._minorLength = this._figureEllipse.MinorLength;
            this.EllipseFromCAD._scaleData._center = this._figureEllipse.Center.AsTeighaPoint();
            this.EllipseFromCAD.DivideScaleData(this.ScaleFactor);
            this.EllipseFromCAD.AssignScaleData();
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdEllipse. Any other type leaves the field null, and the copy
            // below fails.
            this._figureEllipse = figure as vdEllipse;
            this.EllipseFromCAD = new CadEllipse { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);
            return this.EllipseFromCAD;
        }
    }
}
