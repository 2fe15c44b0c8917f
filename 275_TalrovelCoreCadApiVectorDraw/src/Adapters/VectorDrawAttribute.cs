/*
 * Converts between a CadAttribute and a VectorDraw vdAttribDef. Writing reuses VectorDrawText's
 * static text copy and then sets the tag and value strings. Reading mirrors this:
 * CreateGraphicObject stores the figure and a new CadAttribute, then CopyDataToCadObject fills the
 * CadAttribute.
 */
using System;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    public class VectorDrawAttribute : VectorDrawAdapter
    {
        /// <summary>
        /// Shared by all copy methods and protected, so derived adapters see the figure last
        /// created, found or read.
        /// </summary>
        protected vdAttribDef _figureAttribute;

        public CadAttribute AttributeToCAD
        {
            get
            {
                return this.GraphicPrimitive as CadAttribute;
            }
        }

        protected CadAttribute AttributeFromCAD { get; set; }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureAttribute = new vdAttribDef();
            _figureAttribute.SetUnRegisterDocument(doc);
            _figureAttribute.setDocumentDefaults();
            this.CopyBaseDataToFigure (AttributeToCAD, _figureAttribute, doc);
            this.CopySpecificDataToFigure (doc);
            return _figureAttribute;
        }

        /// <summary>
        /// Looks up the figure by the handle SubmitTo saved. It throws when the handle is empty or
        /// the figure found is not a vdAttribDef, then copies both kinds of data and calls Update.
        /// </summary>
        public override void ChangeFigure (vdDocument doc)
        {
            if (string.IsNullOrEmpty (AttributeToCAD.Handle))
            {
                throw new InvalidOperationException ("Valid Handle missing");
            }

            vdObject vdo = doc.FindFromHandle (new vdHandle (AttributeToCAD.Handle), typeof(vdFigure));
            _figureAttribute = vdo as vdAttribDef;

            if (_figureAttribute == null)
            {
                throw new InvalidOperationException ("Invalid cast to vdAttribDef");
            }

            _figureAttribute.SetUnRegisterDocument (doc);
            this.CopyBaseDataToFigure (AttributeToCAD, _figureAttribute, doc);
            this.CopySpecificDataToFigure (doc);
            _figureAttribute.Update();
        }

        /// <summary>
        /// General text data comes from the shared text helper, scaled with ScaleFactor; then
        /// TagText becomes TagString and the object's Text becomes ValueString.
        /// </summary>
        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            VectorDrawText.CopyTextSpecificDataToFigure(doc, _figureAttribute, AttributeToCAD, ScaleFactor);
            _figureAttribute.TagString = AttributeToCAD.TagText;
            _figureAttribute.ValueString = AttributeToCAD.Text;
        }

        /// <summary>
        /// Needs _figureAttribute and AttributeFromCAD, which CreateGraphicObject sets. Base data,
        /// text data, then tag and value are read back in the same order they are written.
        /// </summary>
        public override void CopyDataToCadObject(IDrawing doc)
        {
            CopyBaseDataToCadObject(_figureAttribute, AttributeFromCAD);
            VectorDrawText.CopyTextSpecificDataToCadObject(doc, AttributeFromCAD, _figureAttribute, ScaleFactor);
            AttributeFromCAD.TagText = _figureAttribute.TagString;
            AttributeFromCAD.Text = _figureAttribute.ValueString;
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            _figureAttribute = figure as vdAttribDef;
            AttributeFromCAD = new CadAttribute
            {
                DoNotUseAdapterScaleFactor = doNotUseScaleFactor
            };
            this.CopyDataToCadObject(doc);
            return AttributeFromCAD;
        }
    }
}
