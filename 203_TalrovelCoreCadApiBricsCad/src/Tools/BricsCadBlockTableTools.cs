/*
 * Static helpers over a document's block table. They append entities to model space or to a named
 * block record, look up block ids, turn hex handle strings into object ids, check handle text and
 * convert a named block into the CadApi block model. The block conversion works inside the
 * caller's transaction and database; the other lookups and the append open their own transaction
 * on the document's database. A table or record open that does not yield the expected type is
 * reported as a BricsCadOpenTableException.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.BricsCad.Tools
{
    public static class BricsCadBlockTableTools
    {
        public static ObjectId AddEntityToModelSpace(Entity entity, Document document)
        {
            return AddEntityToNamedBlockTable(entity, BlockTableRecord.ModelSpace, document);
        }

        /// <summary>
        /// Opens the block table for read and then the named record for write. It appends the
        /// entity and registers it with the transaction, so the database takes it over. The final
        /// Commit makes the append permanent, and the new id is returned.
        /// </summary>
        public static ObjectId AddEntityToNamedBlockTable(Entity entity, string blockName, Document document)
        {
            // Add the new object to the block table record and the transaction
            using (var transaction = document.Database.TransactionManager.StartTransaction())
            using (var blockTable = transaction.GetObject(document.Database.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                if (blockTable == null)
                {
                    throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                }

                using (var btr = transaction.GetObject(blockTable[blockName], OpenMode.ForWrite) as BlockTableRecord)
                {
                    if (btr == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTableRecord);
                    }

                    var entityObjectId = btr.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);

                    transaction.Commit();
                    return entityObjectId;
                }
            }
        }

        /// <summary>
        /// Returns the id of the named block, or null when the table has no such name. The
        /// transaction is only read from and is never committed.
        /// </summary>
        public static ObjectId? TryGetBlockObjectId(string blockName, Document document)
        {
            using (var transaction = document.Database.TransactionManager.StartTransaction())
            using (var blockTable = transaction.GetObject(document.Database.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                if (blockTable == null)
                {
                    throw new NullReferenceException("AddEntityToBlockTable:  Can't open BlockTable for read");
                }

                if (blockTable.Has(blockName))
                {
                    return blockTable[blockName];
                }
            }

            return null;
        }

        /// <summary>
        /// Parses each handle as base-16 text, so "2A" becomes 42, and asks the database for the
        /// matching id without creating one. Null or erased ids are skipped, so the result can be
        /// shorter than the input. A null sequence gives an empty result, while text that is not
        /// hex makes Convert.ToInt64 throw.
        /// </summary>
        public static IEnumerable<ObjectId> TryGetObjectIdsFromHandles(IEnumerable<string> handles, Document document)
        {
            var objectIds = new List<ObjectId>();

            if (handles == null)
            {
                return Array.Empty<ObjectId>();
            }

            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                foreach (var handle in handles)
                {
                    var longValue = Convert.ToInt64(handle, 16);
                    var dHandle = new Handle(longValue);
                    var objectId = document.Database.GetObjectId(false, dHandle, 0);

                    if (objectId.IsNull || objectId.IsErased)
                    {
                        continue;
                    }

                    objectIds.Add(objectId);
                }
            }

            return objectIds;
        }

        /// <summary>
        /// Runs the same lookup as TryGetObjectIdsFromHandles and copies the ids into an
        /// ObjectIdCollection for APIs that take one.
        /// </summary>
        public static ObjectIdCollection TryGetObjectIdCollectionFromHandles(IEnumerable<string> handles, Document document)
        {
            var objectIds = TryGetObjectIdsFromHandles(handles, document);
            var objectIdCollection = new ObjectIdCollection();
            foreach (var objectId in objectIds)
            {
                objectIdCollection.Add(objectId);
            }

            return objectIdCollection;
        }

        public static bool IsValidBricsCadDrawingHandle(string handle)
        {
            if (string.IsNullOrEmpty(handle))
            {
                return false;
            }

            // The pattern accepts only a string made entirely of hex digits: "1F3" and "abc" pass,
            // while "1G" and "1F 3" fail. Null or empty input is rejected before the regex runs.
            var regMatch = Regex.IsMatch(handle, @"\A\b[0-9a-fA-F]+\b\Z");
            if (!regMatch)
                return false;

            return true;
        }

        /// <summary>
        /// Works inside the caller's transaction and returns null for a name that fails the
        /// block-name check or is absent from the table. Otherwise it hands the opened record to
        /// BricsCadBlock2CadApiBlock with the given scale factor.
        /// </summary>
        public static CadBlock TryCreateCadApiBlockFromBlockName(string blockName, Transaction transaction, Database database, double scaleFactor, Document document)
        {
            using (var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                if (blockTable == null)
                {
                    throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                }

                // The name is not a valid block name
                if (!Adapters.BricsCadBlockReference.IsValidBlockName(blockName)) return null;

                // The block does not exist
                if (!blockTable.Has(blockName)) return null;

                using (var blockTableRecord = transaction.GetObject(blockTable[blockName], OpenMode.ForRead) as BlockTableRecord)
                {
                    if (blockTableRecord == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTableRecord);
                    }

                    return BricsCadCadBlockRepository.BricsCadBlock2CadApiBlock(blockTableRecord, transaction, scaleFactor, document);
                }
            }
        }
    }
}
