/*
 * Converts a CadCircle to a VectorDraw vdCircle and back. Going to the drawing, CreateFigure or
 * ChangeFigure copies the base data and then the scaled center and radius, adding a solid hatch
 * when IsSolid is set. Coming back, CreateGraphicObject reads a figure into a new CadCircle and
 * divides the values by the same ScaleFactor. The _figureCircle field links each entry method to
 * the copy methods that run after it.
 */
namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.TeighaExtensions;
    using global::VectorDraw.Professional.vdFigures;
    using global::VectorDraw.Professional.vdObjects;
    using global::VectorDraw.Professional.vdPrimaries;

    public class VectorDrawCircle : VectorDrawAdapter
    {
        protected vdCircle _figureCircle;

        public CadCircle CircleToCAD => this.GraphicObject as CadCircle;
        protected CadCircle CircleFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            this._figureCircle = new vdCircle();
            this._figureCircle.SetUnRegisterDocument(doc);
            this._figureCircle.setDocumentDefaults();
            this.CopyBaseDataToFigure(this.CircleToCAD, this._figureCircle, doc);
            this.CopySpecificDataToFigure(doc);
            return this._figureCircle;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // Updating needs the handle of a figure already in the document, so an empty or null
            // handle throws before any lookup.
            if(string.IsNullOrEmpty(this.CircleToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new global::VectorDraw.Professional.vdObjects.vdHandle(this.CircleToCAD.Handle), typeof(global::VectorDraw.Professional.vdPrimaries.vdFigure));
            // A handle that finds nothing and a handle that finds a figure other than a circle
            // both end in the exception below.
            this._figureCircle = figure as vdCircle;
            if (this._figureCircle != null)
            {
                this._figureCircle.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.CircleToCAD, this._figureCircle, doc);
                this.CopySpecificDataToFigure(doc);
                // Update refreshes the figure after its properties have been rewritten in place.
                this._figureCircle.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdCircle");
            }
        }

        /// <summary>
        /// The CAD circle is marked solid whenever the figure has any hatch pattern, not only the
        /// solid one. Without hatch properties, IsSolid stays as the new object was created.
        /// </summary>
        private void AssignSolidHatchPattern()
        {
            if (this._figureCircle.HatchProperties?.HatchPattern != null)
            {
                this.CircleFromCAD.IsSolid = true;
            }
        }

        /// <summary>
        /// This replaces any existing hatch properties with new ones that hold the document's solid
        /// pattern.
        /// </summary>
        private void AssignSolidHatchPattern(vdDocument doc)
        {
            this._figureCircle.HatchProperties = new vdHatchProperties();
            this._figureCircle.HatchProperties.HatchPattern = doc.HatchPatterns.Solid;
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // Center and radius are taken from _scaleData after it has been scaled by ScaleFactor.
            // CopyDataToCadObject reverses this by dividing by the same factor.
            this.CircleToCAD.InitScaleData();
            this.CircleToCAD.MultiplyScaleData(this.ScaleFactor);
            this._figureCircle.Center = this.CircleToCAD._scaleData._center.AsVdrawPoint();
            this._figureCircle.Radius = this.CircleToCAD._scaleData._radius;

            // A non-solid circle clears any existing hatch properties when an existing
            // figure is updated.
            if (this.CircleToCAD.IsSolid)
            {
                this.AssignSolidHatchPattern(doc);
            }
            else
            {
                this._figureCircle.HatchProperties = null;
            }
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(this._figureCircle, this.CircleFromCAD);

            this.CircleFromCAD._scaleData._center = this._figureCircle.Center.AsTeighaPoint();
            this.CircleFromCAD._scaleData._radius = this._figureCircle.Radius;
            // Division happens before AssignScaleData, which mirrors the multiply-then-set order
            // used when writing the figure.
            this.CircleFromCAD.DivideScaleData(this.ScaleFactor);
            this.CircleFromCAD.AssignScaleData();
            this.AssignSolidHatchPattern();
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdCircle. Any other type leaves the field null, and the copy
            // that follows fails.
            this._figureCircle = figure as vdCircle;
            this.CircleFromCAD = new CadCircle { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);
            return this.CircleFromCAD;
        }
    }
}
