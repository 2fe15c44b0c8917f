/*
 * Reads the assortment definitions CSV and turns each row into an Assortment. ReadCsv declares six
 * required columns, passes them to CsvFileReader and maps every returned row through ConvertRow,
 * which reads the cells and builds the value objects. The helper methods split the comma-separated
 * LocalNames and Languages cells and parse the WorldRegion name. Any failure while building an
 * assortment is thrown again with the assortment ID, line number and file name added to the
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence.Csv;

namespace Talrovel.Material.Articles.Persistence.Serializers
{
    public static class AssortmentDefinitionsSerializer
    {
        public static readonly string AssortmentDefinitionsCsvFilename = "assortment_definitions_v2.csv";

        /// <summary>
        /// Separator inside a single cell for the LocalNames and Languages lists, not the CSV field
        /// separator.
        /// </summary>
        public static readonly char SplitChar = ',';

        public static IEnumerable<Assortment> ReadCsv(string csvFilename)
        {
            var csvFileReader = new CsvFileReader();

            var idColumn = new CsvColumnDefinition("AssortmentId", required: true);
            var englishNameColumn = new CsvColumnDefinition("EnglishName", required: true);
            var localNamesColumn = new CsvColumnDefinition("LocalNames", required: true);
            var languagesColumn = new CsvColumnDefinition("Languages", required: true);
            var currencyColumn = new CsvColumnDefinition("Currency", required: true);
            var worldRegionColumn = new CsvColumnDefinition("WorldRegion", required: true);

            var csvRows = csvFileReader.Read(csvFilename, new[]
            {
                idColumn,
                englishNameColumn,
                localNamesColumn,
                languagesColumn,
                currencyColumn,
                worldRegionColumn
            });
            // Select is deferred, so ConvertRow runs, and its exceptions surface, only when the
            // caller enumerates the result. Enumerating twice converts every row again.
            return csvRows.Select(row => ConvertRow(row,
                        idColumn, englishNameColumn, localNamesColumn, languagesColumn, currencyColumn, worldRegionColumn,
                        csvFilename));
        }

        private static Assortment ConvertRow(CsvRow csvRow,
            CsvColumnDefinition idColumn, CsvColumnDefinition englishNameColumn, CsvColumnDefinition localNamesColumn,
            CsvColumnDefinition languagesColumn,
            CsvColumnDefinition currencyColumn, CsvColumnDefinition worldRegionColumn,
            string csvFilename)
        {
            // The ID is checked before the try block, so this message is not wrapped again. Later
            // messages can then safely quote assortmentIdValue.
            if (!csvRow.TryRead(idColumn, out string assortmentIdValue))
            {
                throw new Exception($"No valid sortiment ID in line {csvRow.LineNumber} of file '{csvFilename}'");
            }

            var assortmentId = new AssortmentId(assortmentIdValue);

            // The results of these TryRead calls are ignored. Whatever the out values hold is
            // passed on, and any problem with them shows up inside the try block below.
            csvRow.TryRead(englishNameColumn, out string englishName);

            csvRow.TryRead(localNamesColumn, out string localNames);

            csvRow.TryRead(languagesColumn, out string languages);

            csvRow.TryRead(currencyColumn, out string currencyString);

            csvRow.TryRead(worldRegionColumn, out string worldRegion);

            try
            {
                var assortment = new Assortment(assortmentId,
                    new CountryName(englishName),
                    ExtractLocalNames(localNames),
                    ExtractLanguageIds(languages),
                    new Currency(currencyString),
                    ExtractWorldRegion(worldRegion));
                return assortment;
            }
            catch (Exception ex)
            {
                throw new Exception($"{ex.Message} while reading assortment '{assortmentIdValue}' in line {csvRow.LineNumber} of file '{csvFilename}'");
            }
        }

        private static CountryName[] ExtractLocalNames(string localNamesString)
        {
            // Example: "Deutschland, Allemagne ,," splits into four parts, and trimming drops the
            // two empty ones, leaving two names.
            var splitParts = localNamesString.Split(new[] { SplitChar });
            var localNames = new List<CountryName>();
            foreach (var namePart in splitParts)
            {
                var name = namePart.Trim();
                if (!string.IsNullOrEmpty(name))
                {
                    localNames.Add(new CountryName(name));
                }
            }

            // A cell that is empty, or holds only commas and spaces, yields no names and is
            // rejected.
            if (!localNames.Any())
            {
                throw new Exception("Missing value for 'LocalNames'");
            }
            return localNames.ToArray();
        }

        private static LanguageId[] ExtractLanguageIds(string languages)
        {
            // Same splitting rules as ExtractLocalNames: "de, fr," gives two ids, and an empty
            // list throws.
            var splitParts = languages.Split(new[] { SplitChar });
            var languageIds = new List<LanguageId>();
            foreach (var languagePart in splitParts)
            {
                var language = languagePart.Trim();
                if (!string.IsNullOrEmpty(language))
                {
                    languageIds.Add(new LanguageId(language));
                }
            }

            if (!languageIds.Any())
            {
                throw new Exception("Missing value for 'Languages'");
            }

            return languageIds.ToArray();
        }

        private static WorldRegion ExtractWorldRegion(string worldRegion)
        {
            // The match ignores case, so "europe" and "Europe" both parse. Enum.Parse also accepts
            // numeric strings. An unknown name throws ArgumentException, and a null string throws
            // ArgumentNullException.
            return (WorldRegion)Enum.Parse(typeof(WorldRegion), worldRegion, true);
        }
    }
}
