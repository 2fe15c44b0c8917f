/*
 * Reads the language definitions CSV, with its two required columns, and converts each row into a
 * Language. A row without a readable ID fails with its line number and file name. The remaining
 * cell is passed through without further checks.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence.Csv;

namespace Talrovel.Material.Articles.Persistence.Serializers
{
    public static class LanguageDefinitionsSerializer
    {
        public static readonly string LanguageDefinitionsCsvFilename = "language_definitions.csv";

        public static IEnumerable<Language> ReadCsv(string csvFilename)
        {
            var csvFileReader = new CsvFileReader();

            var idColumn = new CsvColumnDefinition("ISO-639-1-Id", required: true);
            var displayNameColumn = new CsvColumnDefinition("DisplayName", required: true);

            var csvRows = csvFileReader.Read(csvFilename, new[]
            {
                idColumn,
                displayNameColumn
            });
            // Deferred: rows are converted, and can throw, only while the caller enumerates the
            // result.
            return csvRows.Select(row => ConvertRow(row, idColumn, displayNameColumn, csvFilename));
        }

        private static Language ConvertRow(CsvRow csvRow,
            CsvColumnDefinition idColumn, CsvColumnDefinition displayNameColumn,
            string csvFilename)
        {
            if (!csvRow.TryRead(idColumn, out string languageIdValue))
            {
                throw new System.Exception($"No valid language ID in line {csvRow.LineNumber} of file '{csvFilename}'");
            }

            var languageId = new LanguageId(languageIdValue);
            // The TryRead result is ignored, so whatever the out value holds goes straight into
            // DisplayName.
            csvRow.TryRead(displayNameColumn, out string displayName);
            return new Language(languageId,
                new DisplayName(displayName)
                );
        }
    }
}
