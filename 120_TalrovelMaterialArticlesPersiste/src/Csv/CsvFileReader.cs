/*
 * Reads the whole file as UTF-8 and maps each header name to its position: quotes removed,
 * trimmed, lower-cased, blank names skipped, and only the first of duplicate names kept. It then
 * checks the required columns and turns each non-blank later line into a CsvRow. Every row shares
 * that one column map, and all rows are collected into a list before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrovel.Material.Articles.Persistence.Csv
{
    /// <summary>
    /// Reads a CSV file whose first line names the columns. Cells are split at the separator
    /// outside of quotes and keep their quotes (see CsvRow.CleanupQuotes); empty lines are skipped.
    /// </summary>
    public class CsvFileReader
    {
        public const char DefaultSeparator = ';';

        private readonly char _separator;

        public CsvFileReader() : this(DefaultSeparator)
        {
        }

        public CsvFileReader(char separator)
        {
            _separator = separator;
        }

        public class ColumnInfo
        {
            public ColumnInfo(CsvColumnDefinition columnDefinition)
            {
                ColumnDefinition = columnDefinition;
            }

            public CsvColumnDefinition ColumnDefinition { get; }

            public int IndexOfColumn { get; set; }
        }

        public IEnumerable<CsvRow> Read(string filename, params CsvColumnDefinition[] columnDefinitions)
        {
            return Read(filename, (IEnumerable<CsvColumnDefinition>)columnDefinitions);
        }

        public IEnumerable<CsvRow> Read(string filename, IEnumerable<CsvColumnDefinition> columnDefinitions)
        {
            var lines = File.ReadAllLines(filename, Encoding.UTF8);
            if (lines.Length == 0)
            {
                return Enumerable.Empty<CsvRow>();
            }

            var columns = new Dictionary<string, ColumnInfo>();
            var header = Split(lines[0]);
            for (var i = 0; i < header.Length; i++)
            {
                var name = CsvRow.CleanupQuotes(header[i]).Trim().ToLowerInvariant();
                if (name.Length > 0 && !columns.ContainsKey(name))
                {
                    columns.Add(name, new ColumnInfo(new CsvColumnDefinition(name, false)) { IndexOfColumn = i });
                }
            }

            // Definition names are lower-cased to match the header keys, and optional definitions
            // never cause a failure.
            var missing = columnDefinitions.Where(c => c.Required && !columns.ContainsKey(c.Name.ToLowerInvariant())).ToArray();
            if (missing.Length > 0)
            {
                throw new InvalidDataException($"The file '{filename}' lacks the column(s) {string.Join(", ", missing.Select(c => c.Name))}.");
            }

            var rows = new List<CsvRow>();
            for (var lineIndex = 1; lineIndex < lines.Length; lineIndex++)
            {
                if (string.IsNullOrWhiteSpace(lines[lineIndex]))
                {
                    continue;
                }

                rows.Add(new CsvRow(Split(lines[lineIndex]), columns, lineIndex + 1));
            }

            return rows;
        }

        private string[] Split(string line)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            var inQuotes = false;
            foreach (var c in line)
            {
                // The quote state flips at every quote, so a doubled quote flips twice and leaves
                // it unchanged. For example, a;"b;c";d splits into a, "b;c" and d, with the quotes
                // kept.
                if (c == '"')
                {
                    inQuotes = !inQuotes;
                }

                if (c == _separator && !inQuotes)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }

            // The last cell is added after the loop, so a trailing separator yields a final empty
            // cell.
            cells.Add(cell.ToString());
            return cells.ToArray();
        }
    }
}
