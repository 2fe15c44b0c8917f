using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrovel.Material.Articles.Persistence.Csv
{
    /// <summary>
    /// Writes a header line and one line per row in the order of the column definitions, in the
    /// form CsvFileReader reads; a cell holding the separator or a quote is quoted.
    /// </summary>
    public class CsvFileWriter
    {
        private readonly char _separator;

        public CsvFileWriter() : this(CsvFileReader.DefaultSeparator)
        {
        }

        public CsvFileWriter(char separator)
        {
            _separator = separator;
        }

        public void Write(string filename, CsvColumnDefinition[] columnDefinitions, IEnumerable<CsvRow> rows)
        {
            var separator = _separator.ToString();
            var lines = new List<string> { string.Join(separator, columnDefinitions.Select(c => Escape(c.Name))) };
            foreach (var row in rows)
            {
                lines.Add(string.Join(separator, columnDefinitions.Select(c => row.TryRead(c, out var value) ? Escape(value) : "")));
            }

            File.WriteAllLines(filename, lines, new UTF8Encoding(true));
        }

        private string Escape(string value)
        {
            if (value == null)
            {
                return "";
            }

            if (value.IndexOf(_separator) < 0 && value.IndexOf('"') < 0)
            {
                return value;
            }

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
