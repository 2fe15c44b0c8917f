/*
 * Exposes the block definitions in a BricsCAD document's block table as CadBlock objects. It can
 * read one block by name, list the valid ones, build a block from a CadBlock's graphic objects
 * using the drawing's adapters, import a DWG file's model space as a new block, and erase a block
 * by name. Each operation runs in its own transaction on the document database, and only the
 * writing paths commit. Turning a block table record into a CadBlock goes through one static
 * method. When caching is switched on, that method serves results from a static cache keyed by
 * name and shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.BricsCad.Adapters;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad
{
    public class BricsCadCadBlockRepository : ICadBlockRepository
    {
        private readonly Document _document;
        private readonly IDrawing _drawing;
        /// <summary>
        /// Static and keyed by block name alone, so all repositories and the static converter read
        /// and fill the same dictionary.
        /// </summary>
        private static Dictionary<string, CadBlock> _blockCache = new Dictionary<string, CadBlock>();

        public BricsCadCadBlockRepository(IDrawing drawing, Document document)
        {
            _drawing = drawing;
            _document = document;
            // Replacing the static dictionary drops every cached block for all instances, so
            // blocks converted through an earlier repository are not returned after a new one is
            // built.
            _blockCache = new Dictionary<string, CadBlock>();
        }

        /// <summary>
        /// Static, so setting IsBlockCachingActive on any instance switches caching for every
        /// instance and for BricsCadBlock2CadApiBlock.
        /// </summary>
        private static bool IsStaticBlockCachingActive { get; set; }

        public bool IsBlockCachingActive
        {
            get => IsStaticBlockCachingActive;
            set => IsStaticBlockCachingActive = value;
        }

        public CadBlock this[string blockId]
        {
            get
            {
                // The transaction is disposed without a commit, so this lookup only reads; the
                // result is whatever the table tool returns for the name.
                var database = _document.Database;
                CadBlock cadBlock;
                var drawingScale = _drawing.DrawingInfo.DrawingScale;
                using (var transaction = database.TransactionManager.StartTransaction())
                {
                    cadBlock = BricsCadBlockTableTools.TryCreateCadApiBlockFromBlockName(blockId, transaction,
                        database, drawingScale, _document);
                }

                return cadBlock;
            }
        }

        /// <summary>
        /// Adding a name already in the block table returns without changing the existing
        /// definition. Graphic objects with no BricsCadAdapter, or whose conversion throws, are
        /// skipped silently, so the new block can hold fewer entities than block.GraphicObjects.
        /// </summary>
        public void Add(CadBlock block)
        {
            using (var transaction = _document.Database.TransactionManager.StartTransaction())
            {
                using (var blockTable = transaction.GetObject(_document.Database.BlockTableId,
                    OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    if (blockTable.Has(block.Name))
                    {
                        return;
                    }

                    using (var blockTableRecord = new BlockTableRecord {Name = block.Name})
                    {
                        // The table was opened ForRead, and write access is requested only after
                        // the Has check, so the early return for an existing name never upgrades
                        // the table.
                        blockTable.UpgradeOpen();
                        blockTable.Add(blockTableRecord);
                        // The record is registered with the transaction before any entity is
                        // appended, so entities are added to a database-resident owner.
                        transaction.AddNewlyCreatedDBObject(blockTableRecord, true);

                        foreach (var graphicObject in block.GraphicObjects)
                        {
                            var adapter = _drawing.GetAdapter(graphicObject,
                                _drawing.DrawingInfo.DrawingScale) as BricsCadAdapter;

                            if (adapter == null)
                            {
                                continue;
                            }

                            Entity curve;
                            try
                            {
                                curve = adapter.CreateBricsCadEntityFromCadApiObject(graphicObject, transaction);
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // Appending and registering the entity first means the adapter's
                            // post-processing below receives an entity that already belongs to the
                            // block.
                            blockTableRecord.AppendEntity(curve);
                            transaction.AddNewlyCreatedDBObject(curve, true);

                            adapter.PostEntitySubmitProcess(transaction, curve, graphicObject, blockTableRecord);
                        }
                    }
                }

                // Commit only after all entities are processed; if an exception escapes earlier,
                // disposing the uncommitted transaction discards the new record.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Without a blockName, the block is named after the file, e.g. "C:\parts\Bolt.dwg" gives
        /// "Bolt". Returns null if the file cannot be read, or if the file's block table, model
        /// space or new record id is unavailable.
        /// </summary>
        public CadBlock CreateFromFile(string dwgFileName, string blockName = null)
        {
            var blockNameFromFileName = blockName ?? Path.GetFileNameWithoutExtension(dwgFileName);

            // A side database with no default drawing objects and no document, used only to hold
            // the file's contents.
            using (var fileDatabase = new Database(false, true))
            {
                try
                {
                    fileDatabase.ReadDwgFile(dwgFileName, FileOpenMode.OpenForReadAndAllShare, false, "");
                    // CloseInput(true) loads all objects into memory before the file is closed, so
                    // later reads and clones do not depend on the file staying open.
                    fileDatabase.CloseInput(true);
                }
                catch (Exception)
                {
                    return null;
                }

                // Collects the ids to copy; filled from the file's model space and then cloned
                // into the new record.
                var cloneIdCollection = new ObjectIdCollection();
                using (var fileTransaction = fileDatabase.TransactionManager.StartTransaction())
                {
                    using (var fileBlockTable = fileTransaction.GetObject(fileDatabase.BlockTableId,
                        OpenMode.ForRead) as BlockTable)
                    {
                        if (fileBlockTable == null)
                        {
                            return null;
                        }

                        using (var fileModelSpaceRecord = fileTransaction.GetObject(
                            fileBlockTable[BlockTableRecord.ModelSpace],
                            OpenMode.ForRead) as BlockTableRecord)
                        {
                            if (fileModelSpaceRecord == null)
                            {
                                return null;
                            }

                            using (var blockRecord = new BlockTableRecord {Name = blockNameFromFileName})
                            {
                                fileBlockTable.UpgradeOpen();
                                // The new record lives in the file database first; its id becomes
                                // the owner for the model-space clone and then the object sent to
                                // the document.
                                var bodyBlockId = fileBlockTable.Add(blockRecord);
                                fileTransaction.AddNewlyCreatedDBObject(blockRecord, true);


                                // Only Entity objects are collected; any other object found in
                                // model space is left out of the block.
                                foreach (var objectId in fileModelSpaceRecord)
                                {
                                    using (var dbObject = fileTransaction.GetObject(objectId, OpenMode.ForRead))
                                    {
                                        if (dbObject is Entity)
                                        {
                                            cloneIdCollection.Add(objectId);
                                        }
                                    }
                                }

                                if (bodyBlockId != ObjectId.Null)
                                {
                                    using (var mainTransaction = _document.TransactionManager.StartTransaction())
                                    {
                                        var idMapping = new IdMapping();
                                        // Copies the collected entities into the new block record
                                        // inside the file database, with the record as their
                                        // owner.
                                        fileDatabase.DeepCloneObjects(cloneIdCollection, bodyBlockId, idMapping,
                                            false);

                                        var mainDatabase = _document.Database;
                                        using (var mainBlockTable =
                                            mainTransaction.GetObject(mainDatabase.BlockTableId,
                                                OpenMode.ForRead) as BlockTable)
                                        {
                                            if (mainBlockTable == null)
                                            {
                                                return null;
                                            }

                                            // When the document already has a block of this name,
                                            // nothing is imported and the existing block is what
                                            // gets returned below.
                                            if (!mainBlockTable.Has(blockNameFromFileName))
                                            {
                                                var blockIdCollection = new ObjectIdCollection {bodyBlockId};
                                                var wblockIdMapping = new IdMapping();
                                                // Copies the block record with its contents across
                                                // databases into the document's block table; Ignore
                                                // keeps existing records in the document that have
                                                // the same names.
                                                fileDatabase.WblockCloneObjects(blockIdCollection,
                                                    mainDatabase.BlockTableId, wblockIdMapping,
                                                    DuplicateRecordCloning.Ignore, false);
                                            }
                                        }

                                        mainTransaction.Commit();
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                    }
                }
            }

            // The result is read back by name through the drawing's block collection rather than
            // built from the cloned record.
            return _drawing.Blocks[blockNameFromFileName];
        }

        /// <summary>
        /// Each enumeration builds a new full list, so it reflects the block table at the time the
        /// enumeration starts.
        /// </summary>
        public IEnumerator<CadBlock> GetEnumerator()
        {
            return GetBlocksFromDocument().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetBlocksFromDocument().GetEnumerator();
        }

        /// <summary>
        /// Removal goes by name alone; any other content of the passed CadBlock is not used.
        /// </summary>
        public void Remove(CadBlock block)
        {
            var database = _document.Database;
            Remove(block.Name, database);
        }

        /// <summary>
        /// Static, so it can erase a block from any database, not only this repository's document.
        /// A name missing from the table returns without committing anything.
        /// </summary>
        public static void Remove(string blockName, Database dataBase)
        {
            using (var transaction = dataBase.TransactionManager.StartTransaction())
            {
                using (var blockTable = transaction.GetObject(dataBase.BlockTableId,
                    OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    if (!blockTable.Has(blockName))
                    {
                        return;
                    }

                    var blockId = blockTable[blockName];
                    using (var blockRecord = (BlockTableRecord) transaction.GetObject(blockId, OpenMode.ForWrite))
                    {
                        // The record is opened ForWrite because Erase changes the object; the
                        // commit below makes the erase permanent.
                        blockRecord.Erase();
                    }
                }

                transaction.Commit();
            }
        }

        public void RemoveUnreferencedBlocks()
        {
        }

        protected IEnumerable<CadBlock> GetBlocksFromDocument()
        {
            // The list is filled inside the transaction because the entities read during
            // conversion are only reachable while it is open.
            var returnCadBlocks = new List<CadBlock>();

            var dataBase = _document.Database;
            var scaleFactor = _drawing.DrawingInfo.DrawingScale;

            using (var transaction = dataBase.TransactionManager.StartTransaction())
            {
                using (var blockTable = transaction.GetObject(dataBase.BlockTableId,
                    OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    foreach (var objectId in blockTable)
                    {
                        using (var btr = transaction.GetObject(objectId, OpenMode.ForRead) as BlockTableRecord)
                        {
                            if (btr == null)
                            {
                                continue;
                            }

                            // Records whose names fail this check are left out of the result.
                            if (!BricsCadBlockReference.IsValidBlockName(btr.Name))
                            {
                                continue;
                            }

                            returnCadBlocks.Add(BricsCadBlock2CadApiBlock(btr, transaction, scaleFactor,
                                _document));
                        }
                    }
                }
            }

            return returnCadBlocks;
        }

        /// <summary>
        /// Converts a BricsCad-Block to a CadBlock
        /// </summary>
        public static CadBlock BricsCadBlock2CadApiBlock(
            BlockTableRecord blockTableRecord,
            Transaction transaction,
            double scaleFactor,
            Document document)
        {
            // A cache hit depends on the record name only; scaleFactor and document play no part
            // in the lookup, so a hit returns a block as it was converted earlier.
            if (IsStaticBlockCachingActive)
            {
                //if the block alread exsits in the cache return it
                if (_blockCache.TryGetValue(blockTableRecord.Name, out var cachedBlock))
                {
                    return cachedBlock;
                }
            }

            //create new cad api block
            var returnBlock = new CadBlock(blockTableRecord.Name);
            // Each object id in the record is cast to Entity, then converted; entities for which
            // conversion returns null are left out of the block.
            foreach (var objectId in blockTableRecord)
            {
                using (var entity =
                    (Entity) transaction.GetObject(objectId, OpenMode.ForRead))
                {
                    var cadApiObject =
                        BricsCadCadObjectRepository.TryCreateCadObjectFromBricsCadCurve(scaleFactor,
                            entity, true, transaction, document);

                    if (cadApiObject != null)
                    {
                        returnBlock.Add(cadApiObject);
                    }
                }
            }

            //add it to cache
            if (IsStaticBlockCachingActive && !_blockCache.ContainsKey(blockTableRecord.Name))
            {
                _blockCache.Add(blockTableRecord.Name, returnBlock);
            }

            return returnBlock;
        }
    }
}
