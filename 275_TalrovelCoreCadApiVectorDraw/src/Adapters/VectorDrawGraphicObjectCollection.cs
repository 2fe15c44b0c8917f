/*
 * Submits a CadGraphicObjectCollection by asking the document for an adapter for each member at
 * the drawing's DrawingScale, then submitting through that adapter. The collection has no figure
 * of its own, so every figure and conversion method throws NotSupportedException.
 */
namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using global::VectorDraw.Professional.vdObjects;
    using global::VectorDraw.Professional.vdPrimaries;

    public class VectorDrawGraphicObjectCollection : VectorDrawAdapter
    {
        protected CadGraphicObjectCollection GraphicObjects => this.GraphicPrimitive as CadGraphicObjectCollection;

        public override void SubmitTo(IDrawing document)
        {
            // Members are submitted in enumeration order. An empty collection submits nothing, and
            // the base SubmitTo is never called for the collection itself.
            foreach (var graphicObject in this.GraphicObjects)
            {
                document.GetAdapter(graphicObject, document.DrawingInfo.DrawingScale).SubmitTo(document);
            }
        }

        public override void ChangeFigure(vdDocument doc)
        {
            throw new System.NotSupportedException();
        }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            throw new System.NotSupportedException();
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            throw new System.NotSupportedException();
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            throw new System.NotSupportedException();
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            throw new System.NotSupportedException();
        }
    }
}
