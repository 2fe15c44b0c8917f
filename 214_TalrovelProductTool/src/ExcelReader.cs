/*
 * Reads article rows from the first worksheet of an .xlsx file and turns rows flagged "ja" in one
 * of three action columns into ArticeInfo objects. Row 1 holds the header names, and every column
 * is found by its header text, so the order of columns in the sheet does not matter. Cells are
 * read through GetRowValues, which resolves shared strings and pads skipped empty cells so that
 * positions line up with the headers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Talrovel.ProductTool;

internal class ExcelReader
{
    private readonly IList<string> _columns;
    private readonly SharedStringItem[] _sharedStringTable;
    private readonly Worksheet _sheet;
    private readonly SheetData _sheetData;

    public ExcelReader(string excelFileName)
    {
        // FileShare.ReadWrite allows the file to be opened while another program has it open for
        // writing.
        using (var excelStream = new FileStream(excelFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (var document = SpreadsheetDocument.Open(excelStream, false))
        {
            var workbookPart = document.WorkbookPart;
            // Uses the first shared string table part; First throws if the workbook has none.
            var sstpart = workbookPart.GetPartsOfType<SharedStringTablePart>().First();
            _sharedStringTable = sstpart.SharedStringTable.Elements<SharedStringItem>().ToArray();

            var worksheetPart = workbookPart.WorksheetParts.First();
            _sheet = worksheetPart.Worksheet;
            _sheetData = worksheetPart.Worksheet.Elements<SheetData>().FirstOrDefault();
            // Header texts from row 1; IndexOf on this list locates every column used below.
            _columns = GetRowValues(1).ToArray();
        }
    }

    public ArticeInfo[] GetArticlesToChangeProduktfolge()
    {
        // "ProduktfolgenName ändern" nur die mit "ja" sind relevant
        var flagColumn = _columns.IndexOf("ProduktfolgenName ändern");
        var articleIdColumn = _columns.IndexOf("ArtikelId");

        // Includes the header row, but its flag cell holds the header text rather than "ja", so it
        // is never selected.
        var rows = _sheet.Descendants<Row>();

        var articlesToChange = new List<ArticeInfo>();

        foreach (var row in rows)
        {
            var rowValues = GetRowValues(row);

            // A row counts only if the flag and ArtikelId headers both exist, the row reaches both
            // columns, and the flag is exactly "ja" (case-sensitive, untrimmed). The ArtikelId
            // checks keep RowToArticle's unchecked index in range.
            if (flagColumn >= 0 && articleIdColumn >= 0 && rowValues.Count > flagColumn && rowValues.Count > articleIdColumn && rowValues[flagColumn] == "ja")
                articlesToChange.Add(RowToArticle([.. rowValues]));
        }

        return [.. articlesToChange];
    }

    public ArticeInfo[] GetArticlesToDelete()
    {
        // "ArtikelId löschen" nur die mit "ja" sind relevant
        var flagColumn = _columns.IndexOf("ArtikelId löschen");
        var articleIdColumn = _columns.IndexOf("ArtikelId");

        var rows = _sheet.Descendants<Row>();

        var articlesToDelete = new List<ArticeInfo>();

        foreach (var row in rows)
        {
            var rowValues = GetRowValues(row);

            // Same filter as GetArticlesToChangeProduktfolge, keyed on the delete flag column.
            if (flagColumn >= 0 && articleIdColumn >= 0 && rowValues.Count > flagColumn && rowValues.Count > articleIdColumn && rowValues[flagColumn] == "ja")
                articlesToDelete.Add(RowToArticle([.. rowValues]));
        }

        return [.. articlesToDelete];
    }

    public ArticeInfo[] GetNewArticles()
    {
        // "ArtikelID hinzufügen" nur die mit "ja" sind relevant
        var flagColumn = _columns.IndexOf("ArtikelID hinzufügen");
        var articleIdColumn = _columns.IndexOf("ArtikelId");

        var rows = _sheet.Descendants<Row>();

        var newArticles = new List<ArticeInfo>();

        foreach (var row in rows)
        {
            var rowValues = GetRowValues(row);

            // Same filter, keyed on the add flag column.
            if (flagColumn >= 0 && articleIdColumn >= 0 && rowValues.Count > flagColumn && rowValues.Count > articleIdColumn && rowValues[flagColumn] == "ja")
                newArticles.Add(RowToArticle([.. rowValues]));
        }

        return [.. newArticles];
    }

    public List<string> GetRowValues(uint rowIndex)
    {
        // A row index not present in the sheet yields an empty list.
        var row = _sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex == rowIndex);

        return GetRowValues(row);
    }

    public List<string> GetRowValues(Row row)
    {
        var valueList = new List<string>();

        if (row != null)
        {
            // One-based, to match the column number decoded from each cell reference.
            uint columnIndex = 1;

            foreach (var cell in row.Elements<Cell>())
            {
                var value = GetCellValue(cell);

                // Leere Spalten hinzufügen
                // workaround, weil leere Zellen im Excel nicht im XML als <x:c></x:c> vorhanden sind
                while (GetColumnIndexFromName(cell.CellReference) > columnIndex)
                {
                    // For example, a row storing only B1 and D1 gives ["", B value, "", D value].
                    // Empty cells after the last stored one are not added, so a row can be shorter
                    // than the header list.
                    valueList.Add(string.Empty);
                    columnIndex++;
                }

                valueList.Add(value);
                columnIndex++;
            }
        }

        return valueList;
    }

    /// <summary>
    /// Turns a cell reference into a one-based column number by reading letters right to left as
    /// base 26 and skipping digits. For example, "AB12" gives B=2 plus A=1×26, which is 28.
    /// Uppercase letters are assumed.
    /// </summary>
    private static uint GetColumnIndexFromName(string columnName)
    {
        uint sum = 0;
        uint mul = 1;

        for (int i = columnName.Length - 1; i >= 0; i--)
        {
            char c = columnName[i];
            if (c >= '0' && c <= '9') // skip the row part of the cell reference
                continue;
            sum += (uint)(c - 'A' + 1) * mul;
            mul *= 26; // each letter further left counts 26 times as much
        }

        return sum;
    }

    private string GetCellValue(Cell cell)
    {
        string value;
        // A shared-string cell stores an index into the table. Other cells return their stored
        // text as is, so numbers arrive exactly as written in the XML.
        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
        {
            var tableIndex = int.Parse(cell.InnerText, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
            value = _sharedStringTable[tableIndex].InnerText;
        }
        else
        {
            value = cell.InnerText;
        }

        return value;
    }

    // Hersteller - "HerstellerName"
    // ProduktfolgenName - "ProduktfolgenName"
    // Artikelnummer - "ArtikelId"
    // Component Name - "KategorieUndName"
    private ArticeInfo RowToArticle(string[] values)
    {
        var hersteller = _columns.IndexOf("HerstellerName");
        var produktfolgenName = _columns.IndexOf("ProduktfolgenName");
        var kategorieUndName = _columns.IndexOf("KategorieUndName");
        var artikelId = _columns.IndexOf("ArtikelId");

        var component_name = string.Empty;

        // The component name is the last '/'-separated part of KategorieUndName, trimmed, so "A /
        // B / C" gives "C". Missing columns or short rows give empty strings for every field
        // except ArtikelId.
        var split = (kategorieUndName >= 0 && kategorieUndName < values.Length ? values[kategorieUndName] : string.Empty).Split('/');
        if (split.Any())
            component_name = split[split.Length -1].Trim();

        return new ArticeInfo(hersteller >= 0 && hersteller < values.Length ? values[hersteller] : string.Empty, values[artikelId], component_name, produktfolgenName >= 0 && produktfolgenName < values.Length ? values[produktfolgenName] : string.Empty);
    }
}
