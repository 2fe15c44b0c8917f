/*
 * Checks for and creates line type records in the database of the BricsCAD document passed in,
 * running each operation in its own transaction. The existence checks open the line type table for
 * reading and look up a name. The two private builders pass a setup delegate to CreateLineType,
 * which opens the table for writing, lets the delegate fill a new record, adds it and commits.
 * Dash and gap lengths come from the drawing scale, read when the delegate runs.
 */
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Repositories;
using System;
using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Talrovel.Core.CadApi.BricsCad
{
    internal partial class BricsCadLineTypeRepository : ILineTypeRepository
    {
        private readonly Bricscad.ApplicationServices.Document _document;

        /// <summary>
        /// Supplies DrawingInfo.DrawingScale, which sets the length of one dash or gap unit.
        /// </summary>
        private readonly IDrawing _drawing;

        public BricsCadLineTypeRepository(IDrawing drawing, Bricscad.ApplicationServices.Document document)
        {
            _drawing = drawing;
            _document = document;
        }

        public bool ExistsLineType(CadLineType lineType)
        {
            // Looks the line type up by its linetypeID, used as the record name in the table.
            return ExistsLineType(lineType.linetypeID);
        }

        public bool ExistsLineType(string lineTypeName)
        {
            Database database = _document.Database;

            // Nothing is written here, so the transaction is disposed without a commit.
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                using (LinetypeTable linetypeTable = (LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead))
                {
                    return linetypeTable.Has(lineTypeName);
                }
            }
        }

        private void CreateDashedLineType(string lineTypeId)
        {
            CreateLineType(delegate (LinetypeTableRecord linetypeTableRecord)
            {
                double drawingScale = _drawing.DrawingInfo.DrawingScale;
                linetypeTableRecord.AsciiDescription = "Custom _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _";
                // Eight entries alternate a dash of one scale unit with a gap of one unit
                // (negative lengths are gaps), giving a pattern of eight units; with a scale of 2,
                // each dash and gap is 2 and the pattern length is 16.
                linetypeTableRecord.PatternLength = 8.0 * drawingScale;
                linetypeTableRecord.NumDashes = 8;
                linetypeTableRecord.SetDashLengthAt(0, drawingScale);
                linetypeTableRecord.SetDashLengthAt(1, 0.0 - drawingScale);
                linetypeTableRecord.SetDashLengthAt(2, drawingScale);
                linetypeTableRecord.SetDashLengthAt(3, 0.0 - drawingScale);
                linetypeTableRecord.SetDashLengthAt(4, drawingScale);
                linetypeTableRecord.SetDashLengthAt(5, 0.0 - drawingScale);
                linetypeTableRecord.SetDashLengthAt(6, drawingScale);
                linetypeTableRecord.SetDashLengthAt(7, 0.0 - drawingScale);
                // The name is set inside the delegate so the record carries it before
                // CreateLineType adds it to the table.
                linetypeTableRecord.Name = lineTypeId;
            });
        }

        private void CreateDashDotLineType(string lineTypeId)
        {
            CreateLineType(delegate (LinetypeTableRecord linetypeTableRecord)
            {
                double drawingScale = _drawing.DrawingInfo.DrawingScale;
                linetypeTableRecord.AsciiDescription = "Custom _ . _ . _ . _ . _ . _ . _ . _ . _ . _ . . _ . _";
                // Dash, gap, dot (zero length), gap repeats twice; the absolute lengths add up to
                // 1+1+0+1+1+1+0+1 = 6 units, matching six times the scale.
                linetypeTableRecord.PatternLength = 6.0 * drawingScale;
                linetypeTableRecord.NumDashes = 8;
                linetypeTableRecord.SetDashLengthAt(0, drawingScale);
                linetypeTableRecord.SetDashLengthAt(1, 0.0 - drawingScale);
                linetypeTableRecord.SetDashLengthAt(2, 0.0);
                linetypeTableRecord.SetDashLengthAt(3, 0.0 - drawingScale);
                linetypeTableRecord.SetDashLengthAt(4, drawingScale);
                linetypeTableRecord.SetDashLengthAt(5, 0.0 - drawingScale);
                linetypeTableRecord.SetDashLengthAt(6, 0.0);
                linetypeTableRecord.SetDashLengthAt(7, 0.0 - drawingScale);
                linetypeTableRecord.Name = lineTypeId;
            });
        }

        private void CreateLineType(Action<LinetypeTableRecord> initLinetypeTableRecordAction)
        {
            Database database = _document.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                using (LinetypeTable linetypeTable = (LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForWrite))
                {
                    // A null table stops creation with an exception before any record is built.
                    if (linetypeTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.LinieTypeTable);
                    }
                    using (LinetypeTableRecord linetypeTableRecord = new LinetypeTableRecord())
                    {
                        // The delegate fills the record, name included, before it is added;
                        // existing names are not checked here, and ExistsLineType is the way to
                        // test for one.
                        initLinetypeTableRecordAction(linetypeTableRecord);
                        linetypeTable.Add(linetypeTableRecord);
                        // Registering the new record with the transaction makes it part of what
                        // Commit writes to the database.
                        transaction.AddNewlyCreatedDBObject(linetypeTableRecord, add: true);
                    }
                }
                transaction.Commit();
            }
        }
    }
}
