/*
 * Wraps access to the layer table, one transaction per call. Each helper opens the layer table of
 * the document's database and checks that the named layer exists before running the caller's
 * delegate on the table or on that layer's record. A null database makes every helper return
 * without doing anything. The read helpers never commit. The write helpers commit only when the
 * delegate returns true, so returning false ends the transaction without saving the delegate's
 * changes.
 */
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;
using System;

namespace Talrovel.Core.CadApi.BricsCad.Tools
{
    /// <remarks>
    /// Reference Documentation Notes:
    /// "LayerTableRecord" refers to layer instances (that have names and properties) as stored in a LayerTable.
    /// "Layer" refers to the container for these instances.
    /// </remarks>
    static class BricsCadLayerTools
    {
        /// <summary>
        /// The delegate receives the whole layer table opened for read, not the named record; the
        /// name only decides whether the delegate runs.
        /// </summary>
        public static void ProcessLayerTableReadAction(string layerName, Action<LayerTable> layerTableReadAction, Document document)
        {
            var db = document.Database;

            if (db == null)
            {
                return;
            }

            using (var transaction = db.TransactionManager.StartTransaction())
            using (var layerTable = (LayerTable)transaction.GetObject(db.LayerTableId, OpenMode.ForRead))
            {
                if (layerTable.Has(layerName))
                {
                    layerTableReadAction(layerTable);
                }
            }
        }

        public static void ProcessLayerTableWriteAction(string layerName, Func<LayerTable, bool> layerTableWriteAction, Document document)
        {
            var db = document.Database;

            if (db == null)
            {
                return;
            }

            // Stays false when the layer is missing, so nothing is committed in that case either.
            var saved = false;
            using (var transaction = db.TransactionManager.StartTransaction())
            using (var layerTable = (LayerTable)transaction.GetObject(db.LayerTableId, OpenMode.ForRead))
            {
                if (layerTable.Has(layerName))
                {
                    layerTable.UpgradeOpen(); // Upgrade the table for write
                    saved = layerTableWriteAction(layerTable);
                }

                if (saved)
                {
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Hands the delegate the named layer record opened for read; nothing the delegate changes
        /// is committed.
        /// </summary>
        public static void ProcessLayerTableRecordReadAction(string layerName, Action<LayerTableRecord> layerTableRecordReadAction, Document document)
        {
            var db = document.Database;
            if (db == null)
            {
                return;
            }

            using (var transaction = db.TransactionManager.StartTransaction())
            using (var layerTable = (LayerTable)transaction.GetObject(db.LayerTableId, OpenMode.ForRead))
            {
                if (layerTable.Has(layerName))
                {
                    var lytblrec = layerTable[layerName];
                    using (var layer = (LayerTableRecord)transaction.GetObject(lytblrec, OpenMode.ForRead))
                    {
                        layerTableRecordReadAction(layer);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the named record directly for write instead of upgrading the table. The delegate's
        /// return value decides whether its edits are committed.
        /// </summary>
        public static void ProcessLayerTableRecordWriteAction(string layerName, Func<LayerTableRecord, bool> layerTableRecordWriteAction, Document document)
        {
            var db = document.Database;
            if (db == null)
            {
                return;
            }

            using (var transaction = db.TransactionManager.StartTransaction())
            using (var layerTable = (LayerTable)transaction.GetObject(db.LayerTableId, OpenMode.ForRead))
            {
                if (layerTable.Has(layerName))
                {
                    var lytblrec = layerTable[layerName];
                    using (var layer = (LayerTableRecord)transaction.GetObject(lytblrec, OpenMode.ForWrite))
                    {
                        if (layerTableRecordWriteAction(layer))
                            transaction.Commit();
                    }
                }
            }
        }
    }
}
