/*
 * Adapts a CAD block reference to a VectorDraw vdInsert and back. CreateFigure builds a new insert
 * and ChangeFigure reuses the one found by handle. Both copy shared data through the base class,
 * then place the insert by applying the CAD object's scaled transformation matrix.
 * CreateGraphicObject goes the other way, reading the insert's ECS matrix and block name into a
 * new CadBlockReference. The _figureBlockReference field carries the insert between these steps,
 * so the copy methods work only after one of those entry points has set it.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using System;
using Teigha.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using VectorDraw.Professional.Constants;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Adapters
{
    public class VectorDrawBlockReference : VectorDrawAdapter
    {
        /// <summary>
        /// Set by CreateFigure, ChangeFigure, CreateGraphicObject and PreAddItemAction, and read by
        /// both copy methods.
        /// </summary>
        protected vdInsert _figureBlockReference;
        public CadBlockReference BlockReferenceToCAD
        {
            get
            {
                return this.GraphicPrimitive as CadBlockReference;
            }
        }
        /// <summary>
        /// Only CreateGraphicObject assigns this, so CopyDataToCadObject needs that call first.
        /// </summary>
        protected CadBlockReference BlockReferenceFromCAD { get; set; }


        public override void SubmitTo(IDrawing doc)
        {
            // Adds the referenced block definition to the drawing's blocks before the base
            // submission runs.
            doc.Blocks.Add(BlockReferenceToCAD.ReferencedBlock);
            base.SubmitTo(doc);
        }

        public override vdFigure CreateFigure(vdDocument doc)
        {
            _figureBlockReference = new vdInsert();
            _figureBlockReference.SetUnRegisterDocument(doc);
            _figureBlockReference.setDocumentDefaults();

            CopyBaseDataToFigure(BlockReferenceToCAD, _figureBlockReference, doc);

            CopySpecificDataToFigure(doc);

            return _figureBlockReference;
        }

        public override void ChangeFigure(vdDocument doc)
        {

            if (String.IsNullOrEmpty(BlockReferenceToCAD.Handle))
            {
                throw new System.InvalidOperationException("Valid Handle missing");
            }

            vdObject actObject = doc.FindFromHandle(new vdHandle(BlockReferenceToCAD.Handle), typeof(vdFigure));

            _figureBlockReference = actObject as vdInsert;

            if (_figureBlockReference != null)
            {
                // The insert is reset to identity placement here because Transformby in
                // CopySpecificDataToFigure applies its matrix on top of the current one. Without
                // the reset, each change would stack on the previous rotation, position and scale.
                _figureBlockReference.Rotation = 0;
                _figureBlockReference.ExtrusionVector = new VectorDraw.Geometry.Vector();
                _figureBlockReference.InsertionPoint = new VectorDraw.Geometry.gPoint(0,0,0);
                _figureBlockReference.Xscale = 1;
                _figureBlockReference.Yscale = 1;
                _figureBlockReference.Zscale = 1;

                _figureBlockReference.SetUnRegisterDocument(doc);
                

                // copy Parameters to figure
                CopyBaseDataToFigure(BlockReferenceToCAD, _figureBlockReference, doc);


                //copyParameter to Figure
                CopySpecificDataToFigure(doc);

                _figureBlockReference.Update();
            }

            else
            {
                throw new System.InvalidOperationException("Invalid cast to vdInsert");
            }
        }

        public override void CopySpecificDataToFigure(vdDocument doc)
        {
            // The block is looked up by name in the VectorDraw document's blocks, so that name
            // must already exist there.
            _figureBlockReference.Block = doc.Blocks.FindName(BlockReferenceToCAD.ReferencedBlockName);
            BlockReferenceToCAD.InitScaleData();
            BlockReferenceToCAD.MultiplyScaleData(ScaleFactor);
            _figureBlockReference.Transformby(BlockReferenceToCAD._scaleData._matrix.AsVdrawMatrix());
        }

        public override void CopyDataToCadObject(CadDocument doc)
        {
            CopyBaseDataToCadObject(_figureBlockReference, BlockReferenceFromCAD);

            // This mirrors the Transformby step. DivideScaleData then reverses the ScaleFactor
            // multiplied in on the way out before AssignScaleData writes the values back.
            BlockReferenceFromCAD._scaleData._matrix = _figureBlockReference.ECSMatrix.AsTheigaMatrix();
            BlockReferenceFromCAD.DivideScaleData(ScaleFactor);
            BlockReferenceFromCAD.AssignScaleData();


            // After the name is set, the next line casts doc.Blocks through object to
            // VectorDrawBlockCollection and resolves the referenced block. The cast throws
            // InvalidCastException at runtime if the collection is of another type.
            BlockReferenceFromCAD.ReferencedBlockName = _figureBlockReference.Block.Name;
            ((VectorDrawBlockCollection)(object)doc.Blocks).ResolveReferencedBlock(BlockReferenceFromCAD);
        }

        public override CadGraphicObject CreateGraphicObject(CadDocument doc, vdFigure figure, bool doNotUseScaleFactor)
        {
            _figureBlockReference = figure as vdInsert;
            BlockReferenceFromCAD = new CadBlockReference() { DoNotUseAdapterScaleFactor = doNotUseScaleFactor };
            CopyDataToCadObject(doc);
            return this.BlockReferenceFromCAD;
        }

        public override void PreAddItemAction(vdFigure figure)
        {
            // Default attributes are created only when the referenced block defines attributes;
            // otherwise the figure is left untouched.
            if (BlockReferenceToCAD.ReferencedBlock.HasAttributes)
            {
                _figureBlockReference = figure as vdInsert;
                _figureBlockReference.CreateDefaultAttributes();
            }
        }




    }
}
