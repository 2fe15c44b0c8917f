/*
 * Holds one header row and the data rows of a sheet and looks up cells by column.
 * GetColumnNameByValue finds the header cell whose sanitized text matches a caption, ignoring
 * case, and returns that cell's ColumnName. TryGetCell then uses the column name to find the
 * matching cell in a data row. Data rows are indexed from 0 and never include the header row.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.Articles.Persistence.Serializers.Excel
{
    public class SpreadSheet
    {
        public Row[] DataRows { get; }
        public Row HeaderRow { get; }

        public SpreadSheet(Row headerRowRow, IEnumerable<Row> rows)
        {
            // Rows are copied into an array here, so later changes to the source sequence do not
            // affect the sheet.
            DataRows = rows.ToArray();
            HeaderRow = headerRowRow;
        }

        /// <summary>
        /// Retrieves the cell in row (dataRowIndex) with given columnName
        /// </summary>
        /// <param name="dataRowIndex">0-based data row index</param>
        /// <param name="columnName">column name</param>
        /// <returns>cell if found, otherwise null</returns>
        public Cell TryGetCell(uint dataRowIndex, ColumnName columnName)
        {
            var row = TryGetRow(dataRowIndex);
            return row?.TryGetCell(columnName);
        }

        private Row TryGetRow(uint dataRowIndex)
        {
            // dataRowIndex is unsigned, so only this upper bound needs checking; out-of-range
            // indexes give null rather than throwing.
            if (dataRowIndex >= DataRows.Length)
            {
                return null;
            }
            return DataRows[dataRowIndex];
        }

        public ColumnName GetColumnNameByValue(string value)
        {
            if (value == null) return null;
            // Both sides are lowered with the invariant culture, so a header "Price\n(EUR)" is
            // found by "price" or "PRICE".
            var lowerValue = value.ToLowerInvariant();
            var headerCell = HeaderRow.Cells.FirstOrDefault(c => HeaderCellValueIsEqual(c, lowerValue));
            return headerCell?.ColumnName;
        }

        private static bool HeaderCellValueIsEqual(Cell cell, string value)
        {
            var columnName = GetSanitizedColumnName(cell.Value);
            // Header cells with a null value never match.
            if (columnName == null)
            {
                return false;
            }
            var lowerColumnName = columnName.ToLowerInvariant();
            return lowerColumnName.Equals(value);
        }

        public static string GetSanitizedColumnName(string columnName)
        {
            if (columnName == null)
            {
                return null;
            }
            // Take only first line (cut up comment)
            var newlineIndex = columnName.IndexOf('\n');
            // Example: "Name \nsome comment" is cut to "Name " and trimmed to "Name".
            if (newlineIndex >= 0)
            {
                columnName = columnName.Substring(0, newlineIndex);
            }
            return columnName.Trim();
        }

        public class Row
        {
            public Cell[] Cells { get; }

            public Row(IEnumerable<Cell> cells)
            {
                Cells = cells.ToArray();
            }

            public Cell TryGetCell(ColumnName columnName)
            {
                if (columnName == null)
                {
                    return null;
                }
                // Null cells are skipped. SingleOrDefault throws InvalidOperationException if two
                // cells in the row share the same column name.
                var cell = Cells.Where(c => c != null).SingleOrDefault(c => c.ColumnName == columnName);
                return cell;
            }
        }
    }
}
