/*
 * Builds a lookup from manufacturer identifier to IGH manufacturer number out of a CSV file. Load
 * reads the two named columns, Deserialize turns each row into a lowercased identifier and its
 * number, and rows are grouped by identifier so the first number per identifier wins.
 */
using Talrovel.Material.Articles.Persistence.Csv;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class IghRepository
    {
        public static IDictionary<string, string> Load(string filename)
        {
            var reader = new CsvFileReader();
            var manufacturerIdColumn = new CsvColumnDefinition("ManufacturerId", true);
            var ighManufacturerNumberColumn = new CsvColumnDefinition("IghManufacturerNumber", true);
            var rows = reader.Read(filename, manufacturerIdColumn, ighManufacturerNumberColumn);
            // Two rows whose manufacturer identifiers differ only in case, e.g. "ABC" and "abc",
            // share one key; the first of them is kept.
            var res = rows.Select(r => Deserialize(r, manufacturerIdColumn, ighManufacturerNumberColumn)).GroupBy(tuple => tuple.Item1).ToDictionary(group => group.Key, group => group.First().Item2);
            // Keys are stored lowercased and the dictionary uses the default comparer, so callers
            // must lowercase an identifier before looking it up.
            return res;
        }

        static Tuple<string, string> Deserialize(CsvRow row, CsvColumnDefinition manufacturerIdColumn, CsvColumnDefinition ighManufacturerNumberColumn)
        {
            row.TryRead(manufacturerIdColumn, out string? manufacturerId);
            // Lowercasing happens before grouping in Load, which is what merges identifiers
            // differing only in case.
            manufacturerId = manufacturerId.ToLowerInvariant();
            row.TryRead(ighManufacturerNumberColumn, out string? ighManufacturerNumber);            
            return new Tuple<string, string>(manufacturerId, ighManufacturerNumber);
        }
    }
}
