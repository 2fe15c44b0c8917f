/*
 * Loads manufacturer licenses from a semicolon-separated CSV whose header must list nine fixed
 * columns, and serves them through the in-memory license manager it derives from. Each data row
 * becomes a manufacturer id and eight flags. Rows whose active flag is false are dropped, so those
 * manufacturers have no license. GetRanking turns the stored license into a rank.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Material.Articles.Licensing;
using Talrovel.Material.Articles.Persistence.Licensing.DataTransferObjects;

namespace Talrovel.Material.Articles.Persistence.Licensing
{
    public class CsvLicenseManager : InMemoryLicenseManager, IManufacturerRankingManager
    {
        /// <summary>
        /// Full path of licenses.csv inside the given material folder; a relative folder resolves
        /// against the current directory.
        /// </summary>
        public static string GetLicensesCsvFilePath(string materialPath)
        {
            return Path.GetFullPath(Path.Combine(materialPath, "licenses.csv"));
        }

        public CsvLicenseManager(string csvFilename) : base(ReadLicenses(csvFilename))
        {
        }

        private static IReadOnlyDictionary<string, License> ReadLicenses(string csvFilename)
        {
            if (!File.Exists(csvFilename))
            {
                throw new ReadLicenseException($"File '{csvFilename}' does not exist.");
            }

            var allLines = File.ReadAllLines(csvFilename);
            // Only a file with no lines at all fails here; a header-only file passes and yields no
            // licenses.
            if (allLines.Length < 1)
            {
                throw new ReadLicenseException($"File '{csvFilename}' is empty.");
            }

            var columns = allLines[0].Split(';');
            try
            {
                CheckColumns(columns);
            }
            catch (ReadLicenseException e)
            {
                // Rewrapped so the message names the file while the column detail is kept as the
                // inner exception.
                throw new ReadLicenseException($"Error while reading the columns of '{csvFilename}'.", e);
            }

            var rows = allLines.Skip(1).Select(ConvertToRow);

            // The lazy row conversion runs here; ToDictionary throws on a repeated manufacturer
            // id, compared case-sensitively and exactly as written.
            var result = rows
                .Where(x => x.Item2 != null)
                .ToDictionary(x => x.Item1, y => y.Item2);

            return result;
        }

        private static Tuple<string, License?> ConvertToRow(string line)
        {
            // Data rows are not checked like the header: fewer than nine fields throws
            // IndexOutOfRangeException, and extra fields are ignored.
            var columns = line.Split(';');
            var manufacturerId = columns[0];
            var dto = new LicenseDto(ToBool(columns[1]), ToBool(columns[2]), ToBool(columns[3]), ToBool(columns[4]), ToBool(columns[5]), ToBool(columns[6]), ToBool(columns[7]), ToBool(columns[8]));
            return Tuple.Create(manufacturerId, dto.TryConvertToLicense());
        }

        /// <summary>
        /// Only "true" in any letter case or "1" count as true; "yes", "0", blanks and anything
        /// else read as false.
        /// </summary>
        private static bool ToBool(string s)
        {
            if (string.Equals(s, "true", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (string.Equals(s, "1", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        private static void CheckColumns(string[] columns)
        {
            // Header names in required order, compared case-insensitively, so "herstellerid" is
            // accepted.
            var expectedColumns = new[]
            {
                "HerstellerId",
                "A1_Aktiv",
                "A2_ArtikelBilder",
                "K1_Dokumente",
                "K2_Zubehöre",
                "K3_Ersatzteile",
                "K4_Nachfolgeartikel",
                "K5_Normen_und_Zertifikate",
                "T1_TechnischeDaten"
            };
            var expectedColumnNumber = expectedColumns.Length;
            var actualColumnNumber = columns.Length;
            if (expectedColumnNumber != actualColumnNumber)
            {
                throw new ReadLicenseException($"Wrong number of columns in CSV file: expected {expectedColumnNumber}, actual: {actualColumnNumber}");
            }

            for (int i = 0; i < expectedColumnNumber; i++)
            {
                var expected = expectedColumns[i];
                var actual = columns[i];
                if (!string.Equals(expected, actual, StringComparison.InvariantCultureIgnoreCase))
                {
                    throw new ReadLicenseException($"Expected column #{i} to have name {expected}, but its name is '{actual}'");
                }
            }
        }

        public int GetRanking(string manufacturerId)
        {
            var license = TryGetLicense(manufacturerId);
            if (license == null)
            {
                // -100 when no license is returned for the id, e.g. a manufacturer missing from
                // the file or marked inactive.
                return -100;
            }

            return Ranking.GetLicenseRank(license);
        }
    }
}
