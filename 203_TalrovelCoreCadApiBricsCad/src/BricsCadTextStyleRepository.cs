/*
 * Reads, adds, updates and activates text style records in the BricsCAD document's database,
 * opening the text style table in a fresh transaction for each call. AddOrUpdate creates a missing
 * style or overwrites the font file and height of an existing one. CreateDefaultTextStyles runs
 * AddOrUpdate over StandardTextStyles and then makes the default style current. Transactions are
 * committed only when something was written; lookups and calls that change nothing leave theirs
 * uncommitted.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Repositories;
using System.Collections;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad
{
    public partial class BricsCadTextStyleRepository : ITextStyleRepository, IEnumerable<CadTextStyle>, IEnumerable
    {
        /// <summary>
        /// Holds one style, CadTextStyle.DefaultTextStyle, which CreateDefaultTextStyles writes to
        /// the drawing.
        /// </summary>
        public static readonly CadTextStyle[] StandardTextStyles = new CadTextStyle[1] { CadTextStyle.DefaultTextStyle };

        private readonly Bricscad.ApplicationServices.Document _document;

        private readonly IDrawing _drawing;

        public BricsCadTextStyleRepository(IDrawing drawing, Bricscad.ApplicationServices.Document document)
        {
            _drawing = drawing;
            _document = document;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration forwards to the generic GetEnumerator, so both yield the
            // same sequence.
            return GetEnumerator();
        }

        public void ActivateTextStyle(string styleId)
        {
            using (Transaction transaction = _document.Database.TransactionManager.StartTransaction())
            {
                using (TextStyleTable textStyleTable = transaction.GetObject(_document.Database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable)
                {
                    if (textStyleTable != null && textStyleTable.Has(styleId))
                    {
                        ObjectId objectId = textStyleTable[styleId];
                        // The current style is reassigned and committed only when it differs, so
                        // activating the already current style, or an unknown name, changes
                        // nothing.
                        if (!(_document.Database.Textstyle == objectId))
                        {
                            _document.Database.Textstyle = objectId;
                            transaction.Commit();
                        }
                    }
                }
            }
        }

        public void AddOrUpdate(CadTextStyle textStyle)
        {
            using (Transaction transaction = _document.Database.TransactionManager.StartTransaction())
            {
                using (TextStyleTable textStyleTable = transaction.GetObject(_document.Database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable)
                {
                    // If the table cannot be read as a TextStyleTable, nothing is added or updated
                    // and no error is raised.
                    if (textStyleTable != null)
                    {
                        if (!textStyleTable.Has(textStyle.StyleID))
                        {
                            // The table was opened for reading and is upgraded to write only on
                            // this path, where a record must be added.
                            textStyleTable.UpgradeOpen();
                            using (TextStyleTableRecord textStyleTableRecord = new TextStyleTableRecord())
                            {
                                textStyleTableRecord.Name = textStyle.StyleID;
                                // FileName is set only for SHX fonts and left untouched otherwise,
                                // while Name and TextSize are always set.
                                if (textStyle.IsShxFont())
                                {
                                    textStyleTableRecord.FileName = textStyle.FontName;
                                }

                                textStyleTableRecord.TextSize = textStyle.Height;
                                textStyleTable.Add(textStyleTableRecord);
                                transaction.AddNewlyCreatedDBObject(textStyleTableRecord, add: true);
                                transaction.Commit();
                            }
                        }
                        else
                        {
                            // An existing style keeps its name and only has its SHX font file and
                            // TextSize overwritten, so calling AddOrUpdate twice with the same
                            // style leaves one record.
                            TextStyleTableRecord existingRecord = transaction.GetObject(textStyleTable[textStyle.StyleID], OpenMode.ForWrite) as TextStyleTableRecord;
                            if (existingRecord != null)
                            {
                                if (textStyle.IsShxFont())
                                {
                                    existingRecord.FileName = textStyle.FontName;
                                }

                                existingRecord.TextSize = textStyle.Height;
                                transaction.Commit();
                            }
                        }
                    }
                }
            }
        }

        public void CreateDefaultTextStyles()
        {
            CadTextStyle[] standardTextStyles = StandardTextStyles;
            foreach (CadTextStyle textStyle in standardTextStyles)
            {
                // Each call runs and commits its own transaction, so the default style is in the
                // table before it is activated below.
                AddOrUpdate(textStyle);
            }

            ActivateTextStyle(CadTextStyle.DefaultTextStyle.StyleID);
        }

        public bool ExistsTextStyle(string styleId)
        {
            using (Transaction transaction = _document.Database.TransactionManager.StartTransaction())
            {
                using (TextStyleTable textStyleTable = transaction.GetObject(_document.Database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable)
                {
                    // A table that cannot be read as a TextStyleTable counts as the style not
                    // existing.
                    return textStyleTable != null && textStyleTable.Has(styleId);
                }
            }
        }
    }
}
