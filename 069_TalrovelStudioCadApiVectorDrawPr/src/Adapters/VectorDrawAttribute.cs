/*
 * Maps attribute definitions between CadAttribute and the drawing library's vdAttribDef, along the
 * same create, change and read-back path the arc adapter uses. Text position and style go through
 * VectorDrawText's shared helpers with the adapter's ScaleFactor. This class adds only the tag and
 * value strings. The _figureAttribute field carries the figure from the entry point that sets it
 * to the copy methods that read it.
 */
using Geom = VectorDraw.Geometry;

using VDPrimaries = VectorDraw.Professional.vdPrimaries;
using VDFigures = VectorDraw.Professional.vdFigures;
using Talrovel.Core.CadApi.TeighaExtensions;
using VectorDraw.Geometry;
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions.Internal;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawAttribute : VectorDrawAdapter
    {
        /// <summary>
        /// Protected, so derived adapters share it. It must be set by CreateFigure, ChangeFigure or
        /// CreateGraphicObject before either copy method runs.
        /// </summary>
        protected VDFigures.vdAttribDef _figureAttribute;

        public CadAttribute AttributeToCAD => GraphicPrimitive as CadAttribute;
        protected CadAttribute AttributeFromCAD { get; set; }

        public override VDPrimaries.vdFigure CreateFigure(VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            _figureAttribute = new VDFigures.vdAttribDef();

            _figureAttribute.SetUnRegisterDocument(doc);
            _figureAttribute.setDocumentDefaults();

            this.CopyBaseDataToFigure(this.AttributeToCAD, _figureAttribute, doc);
            this.CopySpecificDataToFigure(doc);
            return _figureAttribute;
        }

        

        public override void ChangeFigure(VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            // The handle is the only key for finding the existing figure, so an empty one is
            // rejected before the lookup.
            if (string.IsNullOrEmpty(AttributeToCAD.Handle))
                throw new InvalidOperationException("Valid Handle missing");

            var foundObject = doc.FindFromHandle(new VectorDraw.Professional.vdObjects.vdHandle(AttributeToCAD.Handle), typeof(VDPrimaries.vdFigure));
            // A handle that resolves to nothing, or to another figure type, gives null here and
            // ends in the exception below, with nothing written to the document yet.
            _figureAttribute = foundObject as VDFigures.vdAttribDef;
            if (_figureAttribute != null)
            {
                _figureAttribute.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.AttributeToCAD, _figureAttribute, doc);
                this.CopySpecificDataToFigure(doc);
                // Update runs after base, text, tag and value data are all written, so the figure
                // is refreshed once with the complete set of changes.
                _figureAttribute.Update();
                return;
            }
            else
            {
                throw new InvalidOperationException("Invalid cast to vdAttribDef");
            }

        }

        public override void CopySpecificDataToFigure(VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            // The shared text helper runs first; then TagText becomes the tag string and Text
            // becomes the value string.
            VectorDrawText.CopyTextSpecificDataToFigure(doc, _figureAttribute, AttributeToCAD, ScaleFactor);
            _figureAttribute.TagString = AttributeToCAD.TagText;
            _figureAttribute.ValueString = AttributeToCAD.Text;
        }
       

        public override void CopyDataToCadObject(CadDocument doc)
        {
            this.CopyBaseDataToCadObject(_figureAttribute, AttributeFromCAD);
            // Mirrors CopySpecificDataToFigure: base data, then the shared text data with the same
            // ScaleFactor, then the tag and value strings.
            VectorDrawText.CopyTextSpecificDataToCadObject(doc, AttributeFromCAD, _figureAttribute, ScaleFactor);
            AttributeFromCAD.TagText = _figureAttribute.TagString;
            AttributeFromCAD.Text = _figureAttribute.ValueString;
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, VDPrimaries.vdFigure figure, bool doNotUseScaleFactor)
        {
            // If the figure is not a vdAttribDef, the cast gives null and the copy below fails on
            // it.
            _figureAttribute = figure as VDFigures.vdAttribDef;

            AttributeFromCAD = new CadAttribute()
            {
                DoNotUseAdapterScaleFactor = doNotUseScaleFactor
            };
            CopyDataToCadObject(doc);
            return AttributeFromCAD;
        }


    }
}
