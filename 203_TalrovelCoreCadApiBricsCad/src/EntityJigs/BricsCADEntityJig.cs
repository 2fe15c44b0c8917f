/*
 * Base for the entity jigs. It keeps the document the jig runs in and, once dragging is done,
 * appends the jig's entity to model space in one transaction, returning its handle as text.
 * DisposeEntity frees an entity that is not going to be appended.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    public abstract class BricsCadEntityJig : EntityJig
    {
        internal BricsCadEntityJig(Entity ent, Document document) : base(ent)
        {
            Document = document;
        }

        public Document Document { get; }

        public string Append()
        {
            // Stays null, with nothing committed, when either the block table or the model-space
            // record cannot be opened.
            string handleString = null;
            var db = Document.Database;

            using(var transaction = db.TransactionManager.StartTransaction())
                using(var blockTable = transaction.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if(blockTable != null)
                    {
                        using(var tableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false) as BlockTableRecord)
                        {
                            if(tableRecord != null)
                            {
                                var id = tableRecord.AppendEntity(Entity);
                                handleString = id.Handle.ToString();
                                // Registers the new object with the transaction; the commit that
                                // follows makes the append permanent.
                                transaction.AddNewlyCreatedDBObject(Entity, true);
                                transaction.Commit();
                            }
                        }
                    }
                }

            return handleString;
        }

        public void DisposeEntity()
        {
            // Intended for an entity that was dragged but never handed to Append.
            Entity.Dispose();
        }
    }
}
