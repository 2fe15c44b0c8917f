/*
 * Reads the text styles of the drawing's text style table as CadTextStyles: the record name as
 * style id, the font's type face (or the SHX font file when the style has no type face) and the
 * text size. The repository keeps no copy of the table, so SyncWithDocument has nothing to refresh.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.CadFormat;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad
{
    public partial class BricsCadTextStyleRepository
    {
        public IEnumerator<CadTextStyle> GetEnumerator()
        {
            return GetTextStylesFromDocument().GetEnumerator();
        }

        public CadTextStyle TryGetTextStyle(string styleId)
        {
            using (Transaction transaction = _document.Database.TransactionManager.StartTransaction())
            {
                using (TextStyleTable textStyleTable = transaction.GetObject(_document.Database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable)
                {
                    if (textStyleTable == null || !textStyleTable.Has(styleId))
                    {
                        return null;
                    }

                    using (TextStyleTableRecord record = (TextStyleTableRecord)transaction.GetObject(textStyleTable[styleId], OpenMode.ForRead))
                    {
                        return CreateCadTextStyle(record);
                    }
                }
            }
        }

        public void SyncWithDocument()
        {
        }

        private IEnumerable<CadTextStyle> GetTextStylesFromDocument()
        {
            using (Transaction transaction = _document.Database.TransactionManager.StartTransaction())
            {
                using (TextStyleTable textStyleTable = transaction.GetObject(_document.Database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable)
                {
                    if (textStyleTable == null)
                    {
                        yield break;
                    }

                    foreach (ObjectId objectId in textStyleTable)
                    {
                        using (TextStyleTableRecord record = transaction.GetObject(objectId, OpenMode.ForRead) as TextStyleTableRecord)
                        {
                            if (record != null)
                            {
                                yield return CreateCadTextStyle(record);
                            }
                        }
                    }
                }
            }
        }

        private static CadTextStyle CreateCadTextStyle(TextStyleTableRecord record)
        {
            string fontName = string.IsNullOrEmpty(record.Font.TypeFace) ? record.FileName : record.Font.TypeFace;
            return new CadTextStyle(record.Name, fontName) { Height = record.TextSize };
        }
    }
}
