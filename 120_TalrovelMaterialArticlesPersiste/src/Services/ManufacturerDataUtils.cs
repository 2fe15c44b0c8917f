/*
 * Reads, writes and updates the semicolon-separated manufacturer list kept as manufacturer.csv
 * under a material folder. Read first strips leading generic header lines from the file text, then
 * parses the rest with CsvHelper under German culture, logging header mismatches instead of
 * failing. Write replaces the whole file and uses ManufacturerDataMap for column order and date
 * format. UpdateManufacturerFile chains the two: it reads everything, changes LastChange for one
 * manufacturer's assortments and writes everything back.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Talrovel.Material.Articles.Contract.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrovel.Material.Articles.Persistence.Services
{
    public static class ManufacturerDataUtils
    {
        public static string GetManufacturerCsvFilePath(string materialPath)
        {
            return Path.GetFullPath(Path.Combine(materialPath, "manufacturer.csv"));
        }

        public static ManufacturerData[] Read(string csvFileName)
        {
            // A missing file reads as an empty list rather than an error, so
            // UpdateManufacturerFile on a missing path writes a new file from an empty list.
            if (!File.Exists(csvFileName))
            {
                return Array.Empty<ManufacturerData>();
            }

            string text = ReadUntilNonExcelRowStarts(csvFileName);

            var culture = new CultureInfo("de-DE");

            // Setting MissingFieldFound to null lets rows with fewer fields still load.
            // HeaderValidated only traces invalid headers, so a header mismatch does not stop the
            // read.
            var configuration = new CsvConfiguration(culture)
            {
                MissingFieldFound = null,
                HeaderValidated = args =>
                {
                    if (args.InvalidHeaders.Any())
                    {
                        Trace.WriteLine($"Es wurde(n) {args.InvalidHeaders.Length} ungültige Spalte(n) beim Lesen der 'manufacturers.csv' gefunden:");
                        foreach (var invalidHeader in args.InvalidHeaders)
                        {
                            Trace.WriteLine($"Index {invalidHeader.Index}: {string.Join(";", invalidHeader.Names)}");
                        }
                    }
                }
            };

            // The stripped text is turned back into a UTF-8 stream because CsvReader reads from a
            // TextReader. The final false lets disposing the CsvReader also dispose the
            // StreamReader.
            byte[] byteArray = Encoding.UTF8.GetBytes(text);
            using (var memoryStream = new MemoryStream(byteArray))
            {
                using (var reader = new StreamReader(memoryStream))
                {
                    using (var csv = new CsvReader(reader, configuration, false))
                    {
                        var records = csv.GetRecords<ManufacturerData>();
                        // ToArray parses all rows while the reader is still open, before the using
                        // blocks dispose it.
                        var result = records.ToArray();
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Skips the leading Excel-style header rows that precede the actual .csv content.
        /// </summary>
        private static string ReadUntilNonExcelRowStarts(string csvFileName)
        {
            string text = File.ReadAllText(csvFileName, Encoding.UTF8);
            const string firstRowHeader = "Column1;Column2;Column3;Column4;";
            const string rowEnding = "\r\n";
            bool result;
            do
            {
                result = false;
                if (text.StartsWith(firstRowHeader, StringComparison.InvariantCulture))
                {
                    int crlf = text.IndexOf(rowEnding, StringComparison.InvariantCulture);
                    // The loop stops when the header line has no CRLF after it, so a file made
                    // only of that line is returned unchanged. For example,
                    // "Column1;Column2;Column3;Column4;\r\nManufacturerId;..." becomes
                    // "ManufacturerId;...".
                    if (crlf > 0)
                    {
                        text = text.Substring(crlf + rowEnding.Length);
                        result = true;
                    }
                }
            } while (result == true);
            return text;
        }

        public static void Write(string csvFileName, ManufacturerData[] records)
        {
            var culture = new CultureInfo("de-DE");

            using (var stream = new StreamWriter(csvFileName, false, Encoding.UTF8))
            {
                using (var csvWriter = new CsvWriter(stream, culture))
                {
                    // Ignore the order of properties of the ManufacturerData class,
                    // write the fields in the right order...
                    csvWriter.Context.RegisterClassMap<ManufacturerDataMap>();
                    csvWriter.WriteRecords(records);
                }
            }
        }

        public static void UpdateManufacturerFile(string csvFileName, ManufacturerId manufacturerId, IDictionary<AssortmentId, DateTime> lastChanges)
        {
            ManufacturerData[] manufacturerData = Read(csvFileName);
            // Only rows of the given manufacturer are keyed by assortment id. ToDictionary throws
            // if that manufacturer lists the same assortment twice.
            var manufacturerDictionary = manufacturerData.Where(a => a.ManufacturerId == (string)manufacturerId).ToDictionary(a => a.AssortmentId, a => a);

            foreach (var entry in lastChanges)
            {
                // Assortments in lastChanges that have no matching row are ignored, and no new
                // rows are added.
                if (manufacturerDictionary.TryGetValue((string)entry.Key, out var data))
                {
                    data.LastChange = entry.Value;
                }
            }

            Write(csvFileName, manufacturerData);
        }
    }
}
