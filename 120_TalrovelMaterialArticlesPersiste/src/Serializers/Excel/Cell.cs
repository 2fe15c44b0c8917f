/*
 * Immutable spreadsheet cell that holds its text value, the column it sits in and whether it is
 * numeric.
 */
using System;

namespace Talrovel.Material.Articles.Persistence.Serializers.Excel
{
    /// <summary>
    /// Represents a Spreadsheet cell
    /// </summary>
    public class Cell
    {
        public string Value { get; }
        public ColumnName ColumnName { get; }
        public bool IsNumber { get; }

        /// <summary>
        /// The value doubles as the column name. For example, Cell("B") has Value "B", ColumnName
        /// "B" and IsNumber false.
        /// </summary>
        public Cell(string value) : this(value, new ColumnName(value), false)
        {
        }

        public Cell(string value, ColumnName columnName, bool isNumber = false)
        {
            Value = value;
            ColumnName = columnName ?? throw new ArgumentNullException(nameof(columnName));
            IsNumber = isNumber;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
