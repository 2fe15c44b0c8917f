/*
 * Exposes the drawing's block table as a repository of CadBlock objects. Each read builds a fresh
 * CadBlock by converting the stored vdBlock's entities through the document's
 * TryCreateCadObjectFromFigure. Block references found inside are resolved by looking the
 * referenced block up again through the indexer. Add goes the other way, turning each graphic
 * object into a figure through the adapter the application returns for the drawing scale.
 * Enumeration is deferred, so each pass reads the document's current state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Studio.CadApi.VectorDrawProvider.Adapters;
using Geom = Talrovel.Core.CadApi.Geometry;
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    internal class VectorDrawBlockCollection : ICadBlockRepository
    {
        public VectorDrawDocument Document { get; }

        /// <summary>
        /// Returns null for an unknown name instead of throwing, because GetBlockFromDocument does.
        /// </summary>
        public CadBlock this[string blockId]
        {
            get { return GetBlockFromDocument(blockId); }
        }

        public bool ExistsBlock(string blockName)
        {
            return Document.vdDocument.Blocks.FindName(blockName) != null;
        }

        public VectorDrawBlockCollection(VectorDrawDocument vectorDrawDocument)
        {
            this.Document = vectorDrawDocument;
        }

        /// <summary>
        /// Fügt der Zeichnung den gegebenen Block hinzu, sofern er noch nicht existiert.
        /// </summary>
        public void Add(CadBlock block)
        {
            // Names are the key: if a block with this name already exists, the new one is skipped,
            // not merged or replaced, so its contents are not written.
            if (ExistsBlock(block.Name))
                return;

            var vdrawBlock = new vdBlock()
            {
                Name = block.Name
            };

            // The block is bound to the document before entities are added, Update runs once after
            // every figure is in, and only then is the block added to Blocks.
            vdrawBlock.SetUnRegisterDocument(Document.vdDocument);
            vdrawBlock.setDocumentDefaults();

            foreach (var cadObject in block.GraphicObjects)
            {
                // The cast requires GetAdapter to return a VectorDrawAdapter; any other type
                // throws InvalidCastException.
                var figure = ((VectorDrawAdapter)Document.Application.GetAdapter(cadObject, Document.DrawingInfo.DrawingScale)).CreateFigure(Document.vdDocument);
                vdrawBlock.Entities.AddItem(figure);
            }

            vdrawBlock.Update();

            Document.vdDocument.Blocks.AddItem(vdrawBlock);
        }

        public void Remove(CadBlock cadBlock)
        {
            // A null block is ignored, and so is a name missing from the document. An exception is
            // thrown only when an existing block fails to be removed.
            if (cadBlock == null)
                return;

            var block = Document.vdDocument.Blocks.FindName(cadBlock.Name);
            if (block != null)
            {
                var deleted = Document.vdDocument.Blocks.RemoveItem(block);
                if (!deleted)
                    throw new InvalidOperationException("Block " + cadBlock.Name + " konnte nicht aus der Zeichnung entfernt werden. Ist der Block evtl. noch refferenziert ?");
            }
        }


        protected IEnumerable<CadBlock> GetBlocksFromDocument()
        {
            // Deferred: GetBlockFromDocument runs for each block only while the result is
            // enumerated, so every pass rebuilds every block.
            return Document.vdDocument.Blocks
                                .OfType<vdBlock>()
                                .Select(b => GetBlockFromDocument(b.Name));
        }

        protected CadBlock GetBlockFromDocument(string blockName)
        {
            var block = Document.vdDocument.Blocks.FindName(blockName);
            if (block == null)
                return null;

            var cadBlock = new CadBlock(block.Name);
            foreach (vdFigure figure in block.Entities)
            {
                // Figures the document cannot convert give null and are left out, so a CadBlock
                // can hold fewer objects than the vdBlock has entities.
                CadGraphicObject cadObject = Document.TryCreateCadObjectFromFigure(figure, true);
                var cadBlockRef = cadObject as CadBlockReference;
                if (cadBlockRef != null)
                    this.ResolveReferencedBlock(cadBlockRef);

                if (cadObject != null)
                    cadBlock.Add(cadObject);
            }

            return cadBlock;
        }

        internal void ResolveReferencedBlock(CadBlockReference cadBlockReference)
        {
            // An unknown block name leaves ReferencedBlock null, because the indexer returns null
            // for it.
            var resolvedBlock = this[cadBlockReference.ReferencedBlockName];
            cadBlockReference.ReferencedBlock = resolvedBlock;
        }

        /// <summary>
        /// Determines the blocks that are not referenced in the document.
        /// Note: Only considers blocks that start with '$DEND_'
        /// </summary>
        public void RemoveUnreferencedBlocks()
        {
            var vdrawDocument = Document.vdDocument;
            // Collects only prefixed block names; the set holds each name once.
            var referencedBlockNames = new HashSet<string>();

            // gather the names of all blocks that are referenced in any layout
            var layouts = new List<vdLayout> { vdrawDocument.Model };
            // Model space comes first, then every layout, so inserts in any of them count as
            // references.
            foreach (var layout in vdrawDocument.LayOuts)
            {
                layouts.Add(layout);
            }

            foreach (var layout in layouts)
            {
                foreach (var insert in layout.Entities.OfType<VectorDraw.Professional.vdFigures.vdInsert>())
                {
                    // Deleted inserts are skipped, so a block used only by deleted inserts counts
                    // as unreferenced.
                    if (insert.Deleted)
                        continue;

                    string blockName = insert.Block.Name;
                    if (blockName.StartsWith("$DEND_"))
                    {
                        if (!referencedBlockNames.Contains(blockName))
                            referencedBlockNames.Add(blockName);

                        // if the block contains (nested) references to other blocks as well, store the names as well
                        foreach (var nestedInsert in insert.Block.Entities.OfType<VectorDraw.Professional.vdFigures.vdInsert>())
                        {
                            // The nested scan runs only for inserts of prefixed blocks, and only
                            // one level down. A prefixed block reached through an unprefixed one,
                            // or two levels deep, is not recorded.
                            if (nestedInsert.Deleted)
                                continue;

                            var nestedBlockName = nestedInsert.Block.Name;
                            if (nestedBlockName.StartsWith("$DEND_"))
                            {
                                if (!referencedBlockNames.Contains(nestedBlockName))
                                    referencedBlockNames.Add(nestedBlockName);
                            }
                        }                       
                    }
                }
            }

            // gather all blocks that are defined in the document but not referenced
            var unreferencedBlocks = new List<vdBlock>();
            // Example: if $DEND_A and $DEND_B are defined and only $DEND_A is inserted in the
            // model, $DEND_B ends up in unreferencedBlocks. Blocks without the prefix are never
            // listed.
            foreach (var block in vdrawDocument.Blocks)
            {
                string blockName = block.Name;
                if (blockName.StartsWith("$DEND_") && !referencedBlockNames.Contains(blockName))
                {
                    unreferencedBlocks.Add(block);
                }
            }
        }

        public bool IsBlockCachingActive { get; set; }

        #region IEnumerable

        /// <summary>
        /// Both enumerators come from GetBlocksFromDocument, so each enumeration reflects the
        /// document as it is at that moment.
        /// </summary>
        public IEnumerator<CadBlock> GetEnumerator()
        {
            return GetBlocksFromDocument().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetBlocksFromDocument().GetEnumerator();
        }

        #endregion
    }
}
