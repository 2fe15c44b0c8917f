using System.Collections.Generic;

namespace Talrovel.Material.Articles.Persistence.Csv
{
    /// <summary>
    /// One data row of a CSV file: its cell values and the header's column positions, keyed by
    /// lower-case column name.
    /// </summary>
    public class CsvRow
    {
        private readonly string[] _values;
        private readonly IDictionary<string, CsvFileReader.ColumnInfo> _columns;

        public CsvRow(string[] values, IDictionary<string, CsvFileReader.ColumnInfo> columns, int lineNumber)
        {
            _values = values;
            _columns = columns;
            LineNumber = lineNumber;
        }

        public int LineNumber { get; }

        /// <summary>
        /// False when the file has no such column; an empty cell reads as an empty string.
        /// </summary>
        public bool TryRead(CsvColumnDefinition column, out string value)
        {
            value = null;
            if (!_columns.TryGetValue(column.Name.ToLowerInvariant(), out var columnInfo))
            {
                return false;
            }

            var index = columnInfo.IndexOfColumn;
            value = index < _values.Length ? _values[index] : "";
            return true;
        }

        /// <summary>
        /// Removes the quotes around a quoted cell and turns doubled quotes back into one.
        /// </summary>
        public static string CleanupQuotes(string value)
        {
            if (value == null)
            {
                return null;
            }

            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
            {
                value = value.Substring(1, value.Length - 2);
            }

            return value.Replace("\"\"", "\"");
        }
    }
}
