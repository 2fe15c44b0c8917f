/*
 * Adapter for a collection of CAD graphic objects that owns no figure of its own. SubmitTo asks
 * the document for each member's adapter at the drawing scale and submits that member, so an empty
 * collection adds nothing. Every figure-level member throws NotSupportedException, and the
 * inherited UpdateTo reaches ChangeFigure, so a collection can only be submitted, not updated or
 * read back.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    using Talrovel.Core.CadApi;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Studio.CadApi.DocumentHandling;

    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;

    public class VectorDrawGraphicObjectCollection : VectorDrawAdapter
    {
        /// <summary>
        /// Null when the wrapped primitive is not a CadGraphicObjectCollection, in which case the
        /// foreach in SubmitTo throws.
        /// </summary>
        protected CadGraphicObjectCollection GraphicObjects { get { return this.GraphicPrimitive as CadGraphicObjectCollection; } }

        public override void SubmitTo(IDrawing document)
        {
            foreach (CadGraphicObject cadObject in this.GraphicObjects)
            {
                document.GetAdapter(cadObject,document.DrawingInfo.DrawingScale).SubmitTo(document);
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

        public override void CopyDataToCadObject(CadDocument doc)
        {
            throw new System.NotSupportedException();
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            throw new System.NotSupportedException();
        }
    }
}
