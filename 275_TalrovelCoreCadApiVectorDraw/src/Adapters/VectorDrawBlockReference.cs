/*
 * Converts a CadBlockReference to a VectorDraw vdInsert and back. CreateFigure builds a new
 * insert, and ChangeFigure rewrites an existing one found by its handle. Both fill the insert
 * through CopyBaseDataToFigure and then CopySpecificDataToFigure, which resolves the block by name
 * and applies the scaled matrix as a transform. CreateGraphicObject goes the other way, reading an
 * insert into a fresh CadBlockReference through CopyDataToCadObject. The _figureBlockReference
 * field carries the insert between these calls, so the copy methods only work after an entry
 * method has set it.
 */
namespace Talrovel.Core.CadApi.VectorDraw.Adapters
{
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
    using global::VectorDraw.Professional.vdFigures;
    using global::VectorDraw.Professional.vdObjects;
    using global::VectorDraw.Professional.vdPrimaries;

    public class VectorDrawBlockReference : VectorDrawAdapter
    {
        /// <summary>
        /// The insert being written or read. CreateFigure, ChangeFigure, CreateGraphicObject and
        /// PreAddItemAction each set it before using it.
        /// </summary>
        protected vdInsert _figureBlockReference;

        public CadBlockReference BlockReferenceToCAD => this.GraphicPrimitive as CadBlockReference;
        protected CadBlockReference BlockReferenceFromCAD { get; set; }

        public override void SubmitTo(IDrawing doc)
        {
            // The referenced block is added to the drawing's blocks before the base submission,
            // because CopySpecificDataToFigure looks the insert's block up by name in the
            // document's block table.
            doc.Blocks.Add(this.BlockReferenceToCAD.ReferencedBlock);
            base.SubmitTo(doc);
        }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            this._figureBlockReference = new vdInsert();
            this._figureBlockReference.SetUnRegisterDocument(doc);
            this._figureBlockReference.setDocumentDefaults();
            this.CopyBaseDataToFigure(this.BlockReferenceToCAD, this._figureBlockReference, doc);
            this.CopySpecificDataToFigure(doc);
            return this._figureBlockReference;
        }

        public override void ChangeFigure(vdDocument doc)
        {
            // Updating needs the handle of a figure that is already in the document, so an empty
            // or null handle stops here before any lookup.
            if (string.IsNullOrEmpty(this.BlockReferenceToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            var figure = doc.FindFromHandle(new global::VectorDraw.Professional.vdObjects.vdHandle(this.BlockReferenceToCAD.Handle), typeof(global::VectorDraw.Professional.vdPrimaries.vdFigure));
            this._figureBlockReference = figure as vdInsert;
            if(this._figureBlockReference != null)
            {
                // Resetting rotation, extrusion, insertion point and scales gives a neutral
                // placement, so the Transformby in CopySpecificDataToFigure starts fresh instead
                // of composing with the insert's previous transform.
                this._figureBlockReference.Rotation = 0;
                this._figureBlockReference.ExtrusionVector = new global::VectorDraw.Geometry.Vector();
                this._figureBlockReference.InsertionPoint = new global::VectorDraw.Geometry.gPoint(0, 0, 0);
                this._figureBlockReference.Xscale = 1;
                this._figureBlockReference.Yscale = 1;
                this._figureBlockReference.Zscale = 1;
                this._figureBlockReference.SetUnRegisterDocument(doc);
                this.CopyBaseDataToFigure(this.BlockReferenceToCAD, this._figureBlockReference, doc);
                this.CopySpecificDataToFigure(doc);
                this._figureBlockReference.Update();
            }
            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdInsert");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // FindName leaves Block null when no block has that name, and the IsXref line below
            // then gives false.
            this._figureBlockReference.Block = doc.Blocks.FindName(this.BlockReferenceToCAD.ReferencedBlockName);

            // The matrix applied below comes from _scaleData after it is scaled by ScaleFactor.
            // CopyDataToCadObject reverses this with DivideScaleData on the same factor.
            this.BlockReferenceToCAD.InitScaleData();
            this.BlockReferenceToCAD.MultiplyScaleData(this.ScaleFactor);

            this.BlockReferenceToCAD.IsXref = this._figureBlockReference.Block != null && this._figureBlockReference.Block.IsXref;
            this._figureBlockReference.Transformby(this.BlockReferenceToCAD._scaleData._matrix.AsVdrawMatrix());
        }

        public override void CopyDataToCadObject(IDrawing doc)
        {
            this.CopyBaseDataToCadObject(this._figureBlockReference, this.BlockReferenceFromCAD);

            // The insert's ECS matrix is read back and divided by ScaleFactor before
            // AssignScaleData, which is the reverse of the multiply-then-apply order used when
            // writing the figure.
            this.BlockReferenceFromCAD._scaleData._matrix = this._figureBlockReference.ECSMatrix.AsTheigaMatrix();
            this.BlockReferenceFromCAD.DivideScaleData(this.ScaleFactor);
            this.BlockReferenceFromCAD.AssignScaleData();
            // This assumes the insert has a Block, because it is dereferenced here without a null
            // check.
            this.BlockReferenceFromCAD.ReferencedBlockName = this._figureBlockReference.Block.Name;
            this.BlockReferenceFromCAD.IsXref = this._figureBlockReference.Block.IsXref;
            ((VectorDrawBlockCollection)doc.Blocks).ResolveReferencedBlock(this.BlockReferenceFromCAD);
        }

        public override CadGraphicObject CreateGraphicObject(IDrawing doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            // The figure must be a vdInsert. Any other type leaves the field null, and the copy
            // that follows then fails.
            this._figureBlockReference = figure as vdInsert;
            this.BlockReferenceFromCAD = new CadBlockReference { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            this.CopyDataToCadObject(doc);
            return this.BlockReferenceFromCAD;
        }

        public override void PreAddItemAction(vdFigure figure)
        {
            // Default attributes are created on the insert only when the referenced block has
            // attributes.
            if(this.BlockReferenceToCAD.ReferencedBlock.HasAttributes)
            {
                this._figureBlockReference = figure as vdInsert;
                this._figureBlockReference.CreateDefaultAttributes();
            }
        }
    }
}
