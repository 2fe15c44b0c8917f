/*
 * Attaches external references to the BricsCAD drawing held by the wrapped document. Each attached
 * reference is reported as the handle of the block record the attach creates. References are
 * removed by block name through the shared block repository. Add runs the attach and the handle
 * lookup inside one transaction and commits only after both succeed. Listing the references
 * already in the document is not supported and throws.
 */
using System;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad
{
    public class BricscadXrefRepository : Shared.XRefRepository
    {
        private readonly Bricscad.ApplicationServices.Document _document;
        private readonly IDrawing _drawing;

        public BricscadXrefRepository(IDrawing drawing, Bricscad.ApplicationServices.Document document)
        {
            _drawing = drawing;
            _document = document;
        }

        public override CadHandle Add(CadXRef cadXRef)
        {
            var db = _document.Database;

            using (var transaction = db.TransactionManager.StartTransaction())
            {
                // AttachXref returns the id of the new reference block. A null id means the file
                // was not attached; throwing here leaves the using block without Commit.
                var result = db.AttachXref(cadXRef.FileName, cadXRef.BlockName);

                if (result.IsNull)
                {
                    throw new InvalidOperationException();
                }

                var cadHandle = GetXRefBlockCadHandle(db, transaction, cadXRef.BlockName);
                transaction.Commit();
                return cadHandle;
            }
        }

        /// <summary>
        /// Scans every block record for one flagged as an external reference whose name matches
        /// case-insensitively, so "Site" finds "SITE". The handle's hex text becomes the CadHandle.
        /// Throws when no record matches.
        /// </summary>
        private CadHandle GetXRefBlockCadHandle(Database database, Transaction transaction, string xRefBlockName)
        {
            using (var blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))
            {
                foreach (ObjectId blockId in blockTable)
                {
                    var objectBlock = (BlockTableRecord)transaction.GetObject(blockId, OpenMode.ForRead);

                    if (objectBlock.IsFromExternalReference && objectBlock.Name.Equals(xRefBlockName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var blockObjectId = objectBlock.ObjectId;
                        var handle = blockObjectId.Handle;
                        var cadHandle = new CadHandle(handle.ToString());
                        return cadHandle;
                    }
                }
            }

            throw new InvalidOperationException();
        }

        public override void Remove(string blockName)
        {
            var db = _document.Database;
            BricsCadCadBlockRepository.Remove(blockName, db);
        }

        protected override IEnumerable<CadXRef> GetXRefsFromDocument()
        {
            throw new NotSupportedException();
        }
    }
}
