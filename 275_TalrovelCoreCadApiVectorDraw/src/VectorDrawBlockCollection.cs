/*
 * Keeps the blocks of a VectorDraw document in step with CadBlock objects. Add builds a vdBlock
 * from a CadBlock by turning each graphic object into a figure through the drawing's adapters, and
 * CreateFromFile loads one from a file. Reading goes the other way: every enumeration or indexer
 * access rebuilds fresh CadBlock objects from the document's figures and resolves nested block
 * references recursively. Nothing is cached between calls, so changes to the document show up on
 * the next read. RemoveUnreferencedBlocks walks inserts to find which "$DEND_" blocks are still in
 * use.
 */
namespace Talrovel.Core.CadApi.VectorDraw;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.VectorDraw.Adapters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using global::VectorDraw.Professional.vdFigures;
using global::VectorDraw.Professional.vdPrimaries;

public class VectorDrawBlockCollection : ICadBlockRepository
{
    /// <summary>
    /// Matches by name alone; true whenever the document's block table holds an entry under this
    /// name.
    /// </summary>
    public bool ExistsBlock(string blockName)
    {
        return this.Document.VdDocument.Blocks.FindName(blockName) != null;
    }

    public VectorDrawBlockCollection(VectorDrawDrawing vectorDrawDocument)
    {
        this.Document = vectorDrawDocument;
    }

    /// <summary>
    /// A block whose name already exists is left as it is and the call does nothing, even if its
    /// content differs. Figures go into the block's own entity list, and the block joins the
    /// document's block table only after all of them are built and updated.
    /// </summary>
    public void Add(CadBlock block)
    {
        if (this.ExistsBlock(block.Name))
        {
            return;
        }

        var vdBlock = new vdBlock { Name = block.Name };

        vdBlock.SetUnRegisterDocument(this.Document.VdDocument);
        vdBlock.setDocumentDefaults();

        foreach (var graphicObject in block.GraphicObjects)
        {
            var adapter = this.Document.GetAdapter(graphicObject, this.Document.DrawingInfo.DrawingScale);

            // Every adapter returned here must be a VectorDrawAdapter, or the cast throws
            // InvalidCastException.
            var figure = ((VectorDrawAdapter)adapter).CreateFigure(this.Document.VdDocument);

            // when created from cache by SetBlockContent
            // object may not be added to Document directly
            vdBlock.Entities.AddItem(figure);
        }

        // explicit Update, since for some reason the insert object does not show until the next update :-(
        vdBlock.Update();
        this.Document.VdDocument.Blocks.AddItem(vdBlock);
    }

    /// <summary>
    /// Erzeugt einen neuen Block aus Datei
    /// </summary>
    /// <param name="fileName">Dateiname (voller Pfad)</param>
    /// <param name="blockName">Im CAD-Dokument verwendeter Blockname. Wenn null, wird der gespeicherte Blockname genommen</param>
    /// <returns>Created Block. Null, wenn Datei abgelehnt wird wegen nicht unterstützes Format.</returns>
    public CadBlock CreateFromFile(string fileName, string blockName = null)
    {
        // A null result means the file was rejected, and the method then returns null without
        // touching anything else.
        var block = this.Document.VdDocument.Blocks.AddFromFile(fileName, true);

        if (block == null)
        {
            return null;
        }

        if (blockName != null)
        {
            block.Name = blockName;
        }

        // explicit Update, since for some reason the insert object does not show until the next update :-(
        block.Update();
        // The lookup must come after the rename, because it finds the wrapper by the block's
        // current name.
        var createdBlock = this.Document.Blocks[block.Name];

        // The insert unit scale from the loaded block is copied onto the returned object.
        createdBlock.InsUnitScale = block.InsUnitScale;

        return createdBlock;
    }

    /// <summary>
    /// Entfernt den gegebenen Block. Alle Referenen auf diesen Block werden entfernt
    /// </summary>
    /// <param name="cadBlock">Block</param>
    public void Remove(CadBlock cadBlock)
    {
        // A null block, or a name the document does not know, is a no-op. Only a block that exists
        // but cannot be removed throws.
        if (cadBlock == null)
        {
            return;
        }

        var block = this.Document.VdDocument.Blocks.FindName(cadBlock.Name);
        if (block != null && !this.Document.VdDocument.Blocks.RemoveItem(block))
        {
            throw new InvalidOperationException(
                "Block " + cadBlock.Name
                        + " konnte nicht aus der Zeichnung entfernt werden. Ist der Block evtl. noch refferenziert ?");
        }
    }

    /// <summary>
    /// Lazy: blocks are read when the sequence is enumerated. Each element is rebuilt by a name
    /// lookup, so two enumerations give different CadBlock instances.
    /// </summary>
    protected IEnumerable<CadBlock> GetBlocksFromDocument()
    {
        return this.Document.VdDocument.Blocks
            .OfType<vdBlock>()
            .Select(b => this.GetBlockFromDocument(b.Name));
    }

    /// <summary>
    /// Returns null for an unknown name. Figures that TryCreateCadObjectFromFigure cannot convert
    /// are skipped. Block references are resolved through the indexer, which calls back into this
    /// method, so a whole nested block tree is built in one call.
    /// </summary>
    protected CadBlock GetBlockFromDocument(string blockName)
    {
        var vdBlock = this.Document.VdDocument.Blocks.FindName(blockName);

        if (vdBlock == null)
        {
            return null;
        }

        var result = new CadBlock(vdBlock.Name);

        foreach (vdFigure figure in vdBlock.Entities)
        {
            var cadGraphicObject = this.Document.TryCreateCadObjectFromFigure(figure, true);

            if (cadGraphicObject is CadBlockReference cadBlockReference)
            {
                this.ResolveReferencedBlock(cadBlockReference);
            }

            if (cadGraphicObject != null)
            {
                result.Add(cadGraphicObject);
            }
        }

        return result;
    }

    /// <summary>
    /// An unknown referenced name leaves ReferencedBlock set to null.
    /// </summary>
    internal void ResolveReferencedBlock(CadBlockReference cadBlockReference)
    {
        var block = this[cadBlockReference.ReferencedBlockName];
        cadBlockReference.ReferencedBlock = block;
    }

    /// <summary>
    /// Only blocks whose names start with "$DEND_" take part. Deleted inserts are ignored, and only
    /// one level of nesting is followed. Example: the model holds an insert of "$DEND_A" whose
    /// block contains an insert of "$DEND_B", so both count as used. "$DEND_C", inserted nowhere,
    /// lands in unusedBlocks, while a block named "Door" is never considered.
    /// </summary>
    public void RemoveUnreferencedBlocks()
    {
        var doc = this.Document.VdDocument;

        // find all blocks
        var usedBlockNames = new HashSet<string>();
        // The model layout is searched along with every paper layout, since an insert in any of
        // them keeps a block in use.
        var renders = new List<vdLayout> { doc.Model };
        foreach (vdLayout layout in doc.LayOuts)
        {
            renders.Add(layout);
        }

        foreach (var render in renders)
        {
            var inserts = render.Entities.OfType<vdInsert>();

            foreach (var insert in inserts)
            {
                if (insert.Deleted)
                {
                    continue;
                }

                var blockName = insert.Block.Name;
                if (blockName.StartsWith("$DEND_"))
                {
                    if (!usedBlockNames.Contains(blockName))
                    {
                        usedBlockNames.Add(blockName);
                    }

                    var nestedInserts = insert.Block.Entities.OfType<vdInsert>();

                    foreach (var nestedInsert in nestedInserts)
                    {
                        if (nestedInsert.Deleted)
                        {
                            continue;
                        }

                        var nestedBlockName = nestedInsert.Block.Name;
                        if (nestedBlockName.StartsWith("$DEND_") && !usedBlockNames.Contains(nestedBlockName))
                        {
                            usedBlockNames.Add(nestedBlockName);
                        }
                    }
                }
            }
        }

        // collect all not referenced blocks
        var unusedBlocks = new List<vdBlock>();
        foreach (vdBlock block in doc.Blocks)
        {
            var blockName = block.Name;
            if (blockName.StartsWith("$DEND_") && !usedBlockNames.Contains(blockName))
            {
                unusedBlocks.Add(block);
            }
        }
    }

    public bool IsBlockCachingActive { get; set; }

    public VectorDrawDrawing Document { get; }

    public IEnumerator<CadBlock> GetEnumerator()
    {
        return this.GetBlocksFromDocument().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetBlocksFromDocument().GetEnumerator();
    }

    /// <summary>
    /// Each access builds a new CadBlock, or returns null when no block has this name.
    /// </summary>
    public CadBlock this[string blockId] => this.GetBlockFromDocument(blockId);
}
