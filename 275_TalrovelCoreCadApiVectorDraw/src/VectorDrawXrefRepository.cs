using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Core.CadApi.Shared;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;

namespace Talrovel.Core.CadApi.VectorDraw
{
    /// <summary>
    /// Provides functionality to add, remove, and retrieve external references (XREFs) in a VectorDraw document.
    /// </summary>
    /// <remarks>This repository manages XREFs within a specific VectorDraw document, enabling operations
    /// such as adding new references, removing existing ones, and querying the current XREF collection. Use this class
    /// when working with multiple XREFs in a VectorDraw environment, ensuring proper lifecycle and synchronization of
    /// referenced blocks.</remarks>
    public class VectorDrawXrefRepository : XRefRepository
    {
        private readonly VectorDrawDrawing _document;

        /// <summary>
        /// Initializes a new instance of the VectorDrawXrefRepository class for the specified VectorDraw drawing
        /// document.
        /// </summary>
        /// <param name="document">The VectorDraw drawing document associated with this repository. Cannot be null.</param>
        public VectorDrawXrefRepository(VectorDrawDrawing document)
        {
            this._document = document;
        }

        /// <inheritdoc />
        public override CadHandle Add(CadXRef cadXRef)
        {
            var doc = _document.VdDocument;

            // Any existing block with this name is removed first, and that removal throws if the
            // block is still referenced.
            Remove(cadXRef.BlockName);

            var vXref = new global::VectorDraw.Professional.vdPrimaries.vdBlock();
            vXref.SetUnRegisterDocument(doc);
            vXref.setDocumentDefaults();
            vXref.Name = cadXRef.BlockName;

            if (!string.IsNullOrEmpty(cadXRef.FileName))
            {
                // The path is stored as an absolute path, so it depends on the current working
                // directory when the call is made.
                vXref.ExternalReferencePath = Path.GetFullPath(cadXRef.FileName);
            }

            doc.Blocks.AddItem(vXref);

            // The VectorDraw handle is returned in its string form as the CadHandle.
            return (CadHandle)vXref.Handle.ToStringValue();
        }

        /// <summary>
        /// Liefert eine Aufzählung der XRef-Definitionen aus dem Dokumentmodell.
        /// </summary>
        /// <returns>
        /// Aufzählung der XRef-Definitionen.
        /// </returns>
        protected override IEnumerable<CadXRef> GetXRefsFromDocument()
        {
            // Only xrefs that are inserted in the save layout are reported. Xref blocks that are
            // not inserted anywhere do not appear.
            var inserts = _document.VdDocument.GetSaveLayout()
                .Entities
                .OfType<global::VectorDraw.Professional.vdFigures.vdInsert>()
                .Where(i => i.Block.IsXref);

            foreach (var insert in inserts)
            {
                CadXRef xref = new CadXRef(insert.Block.ExternalReferencePath, insert.Block.Name);
                yield return xref;
            }
        }

        /// <inheritdoc />
        public override void Remove(string xrefBlockName)
        {
            var block = _document.VdDocument.Blocks.FindName(xrefBlockName);
            // A missing block name does nothing, so Add can call this without checking first.
            if (block == null) return;

            //Prüfen, ob die Xref überhaupt eingebunden ist
            var isUsed = _document.VdDocument.GetSaveLayout().Entities
                  .OfType<global::VectorDraw.Professional.vdFigures.vdInsert>()
                  .Where(i => i.Block.IsXref)
                  .Where(i => !i.Deleted && i.Block == block)
                  .Any();

            if (isUsed)
            {
                throw new System.Exception("Die Externe Referenz mit dem Blocknamen: " + xrefBlockName
                                + " kann nicht entfernt werden, da er noch referenziert wird");
            }

            // The block is removed from Blocks and its external reference is removed from
            // ExternalReferences, so both collections stay consistent.
            block.Deleted = false;
            block.Update();
            _document.VdDocument.Blocks.RemoveItem(block);
            _document.VdDocument.ExternalReferences.RemoveItem(block.ExternalReference);
        }
    }
}
