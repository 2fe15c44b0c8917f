/*
 * Loads per-manufacturer mapping tables and uses them to turn a drawn part into a concrete
 * article. The constructor scans one folder per manufacturer under the program data. It reads each
 * folder's Mapping.csv into a list of Key rows, stored by folder name. Callers fetch a
 * manufacturer's list once with GetKeys, then call GetKey for each part. GetKey compares every
 * filled Key field with the part, and the three count fields go through IsMatching and
 * EvaluateCondition, which read small comparison expressions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Heizlast.Services.Model;

namespace Talrovel.Studio.Heizlast.Services.Key
{
    /// <summary>
    /// One row of a mapping file. In GetKey, empty text and null values act as wildcards.
    /// AnzahlAbgaenge, AnzahlKreise and AnzRa hold condition expressions such as
    /// "&gt;=2&amp;&lt;=4" rather than plain numbers. The file has no header row, so each value is
    /// bound by its column position, not by a name.
    /// </summary>
    public sealed class Key
    {
        public string SymbolId { get; set; }
        public string Rohrart { get; set; }
        public int? DN { get; set; }
        public int? DA { get; set; }
        public string FlaechenheizungsTyp { get; set; }
        public string Aufbauvariante { get; set; }
        public int? Teilung { get; set; }
        public string Zone { get; set; }
        public bool? IRZ { get; set; }
        public string Verlegesystem { get; set; }
        public string Rohrfuehrung { get; set; }
        public int? Daemmvariante { get; set; }
        public bool? Aussen { get; set; }
        public bool? Kuehlung { get; set; }
        public bool? Industrie { get; set; }
        public string Verteiler { get; set; }
        public string Verteilerschrank { get; set; }
        public string AnzahlAbgaenge { get; set; }
        public string AnzahlKreise { get; set; }
        public string AnzRa { get; set; }
        public string HerstellerId { get; set; }
        public string ArtikelId { get; set; }
        public bool? IsDefault { get; set; }
    }

    class KeyRepository
    {
        /// <summary>
        /// Maps a folder name (relative to the material folder) to that folder's parsed rows. It is
        /// filled once in the constructor and only read afterwards.
        /// </summary>
        private readonly IDictionary<string, IReadOnlyList<Key>> _manufacturerToKeys;

        private const string MappingFilename = "Mapping.csv";

        /// <summary>
        /// Reads every manufacturer folder eagerly. Directory.EnumerateDirectories throws if the
        /// HeizflächenMaterial folder is absent. A subfolder without Mapping.csv is skipped and
        /// gets no entry.
        /// </summary>
        public KeyRepository(IApplicationFolders applicationFolders)
        {
            _manufacturerToKeys = new Dictionary<string,  IReadOnlyList<Key>>();
            var basePath = applicationFolders.ProgramData;
            var materialPath = Path.Combine(basePath, "HeizflächenMaterial");
            foreach (var directory in Directory.EnumerateDirectories(materialPath))
            {
                // For a subfolder .../HeizflächenMaterial/Muster this yields "Muster", which is
                // the id later passed to GetKeys.
                var manId = GetRelativePath(materialPath, directory);
                var mapDatei = Path.Combine(directory, MappingFilename);
                if (File.Exists(mapDatei))
                    _manufacturerToKeys.Add(manId, LoadKeys(mapDatei));
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an id that has no loaded mapping file, such as a folder
        /// that lacked Mapping.csv.
        /// </summary>
        internal IReadOnlyList<Key> GetKeys(string manufaturerId)
        {
            return _manufacturerToKeys[manufaturerId];
        }


        /// <summary>
        /// The trailing separator makes Uri treat the base as a folder; without it MakeRelativeUri
        /// would resolve against the parent and return "HeizflächenMaterial/Muster" instead of
        /// "Muster". Uri escapes characters such as spaces and umlauts, so the result is unescaped
        /// and each '/' is turned back into the platform separator.
        /// </summary>
        private static string GetRelativePath(string basePath, string targetPath)
        {
            var baseUri = new System.Uri(AppendDirectorySeparatorChar(basePath));
            var relativeUri = baseUri.MakeRelativeUri(new System.Uri(targetPath));
            return System.Uri.UnescapeDataString(relativeUri.ToString()).Replace('/', Path.DirectorySeparatorChar);
        }

        private static string AppendDirectorySeparatorChar(string path)
        {
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                return path + Path.DirectorySeparatorChar;
            return path;
        }

        private IReadOnlyList<Key> LoadKeys(string filename)
        {
            // Fields are semicolon-separated, read with German culture and trimmed. Missing
            // fields, malformed quoting and blank lines are tolerated rather than aborting the
            // load.
            var configuration = new CsvHelper.Configuration.CsvConfiguration(System.Globalization.CultureInfo.GetCultureInfo("de-DE"))
            {
                Delimiter = ";",
                HasHeaderRecord = false,
                MissingFieldFound = null,
                BadDataFound = null,
                HeaderValidated = null,
                TrimOptions = CsvHelper.Configuration.TrimOptions.Trim,
                IgnoreBlankLines = true,
            };
            using (var reader = new StreamReader(filename))
            using (var csv = new CsvHelper.CsvReader(reader, configuration, false))
            {
                // An empty cell becomes null for nullable numbers and booleans, which GetKey reads
                // as "matches any value". Without these lines an empty cell would fail conversion.
                csv.Context.TypeConverterOptionsCache.GetOptions<int?>().NullValues.Add("");
                csv.Context.TypeConverterOptionsCache.GetOptions<double?>().NullValues.Add("");
                csv.Context.TypeConverterOptionsCache.GetOptions<bool?>().NullValues.Add("");
                // ToList forces every row to be read before the reader is disposed at the end of
                // the using block.
                return csv.GetRecords<Key>().ToList();
            }
        }

        /// <summary>
        /// Evaluates one comparison such as "&lt;=4" or "!=0" against value, and a bare number such
        /// as "3" means equality. Whitespace is allowed only between the operator and the number.
        /// Text that does not fit, for example "2-4" or "abc", throws ArgumentException.
        /// </summary>
        private static bool EvaluateCondition(string expr, int value)
        {
            var match = System.Text.RegularExpressions.Regex.Match(expr, @"^(<=|>=|!=|<|>|=)?\s*(-?\d+)$");
            if (!match.Success)
                throw new System.ArgumentException($"Ungültiger Ausdruck: '{expr}'");

            var op = match.Groups[1].Value;
            var compareValue = int.Parse(match.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(op) || op == "=") return value == compareValue;
            if (op == "!=") return value != compareValue;
            if (op == "<") return value < compareValue;
            if (op == ">") return value > compareValue;
            if (op == "<=") return value <= compareValue;
            if (op == ">=") return value >= compareValue;

            throw new System.InvalidOperationException("Unbekannter Operator");
        }

        /// <summary>
        /// Checks value against an expression in which '|' separates alternatives and '&amp;' joins
        /// the conditions within one alternative. For "&gt;=2&amp;&lt;=4|8", the value 3 passes the
        /// first alternative and 8 passes the second, while 5 fails both. An empty or whitespace
        /// expression matches any value. An invalid piece throws from EvaluateCondition and so out
        /// of GetKey.
        /// </summary>
        private static bool IsMatching(string schlüssel, int value)
        {
            if (string.IsNullOrWhiteSpace(schlüssel))
                return true;
            foreach (var orTeil in schlüssel.Split('|'))
            {
                var alterTeile = orTeil.Split('&');
                var allePassen = true;
                foreach (var alteTeil in alterTeile)
                {

                    if (!EvaluateCondition(alteTeil.Trim(), value))
                    {
                        allePassen = false;
                        break;
                    }
                }
                if (allePassen) return true;
            }
            return false;
        }


        /// <summary>
        /// Returns the first row, in file order, whose SymbolId equals the part's exactly and whose
        /// every filled field agrees. Text fields compare case-insensitively, and empty or null
        /// fields are ignored. Row order therefore decides between overlapping rows, so specific
        /// rows must come before general ones. If no row fits, the row marked IsDefault for that
        /// SymbolId is used. SingleOrDefault throws when more than one such row exists, and null is
        /// returned when there is none.
        /// </summary>
        public Key GetKey(IReadOnlyList<Key> keys, Part part)
        {
            return keys.FirstOrDefault(k => k.SymbolId == part.SymbolId &&
                                            (string.IsNullOrEmpty(k.Rohrart) || string.Equals(k.Rohrart, part.Rohrart, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (k.DN == null || k.DN == part.DN) &&
                                            (k.DA == null || k.DA == part.DA) &&
                                            (string.IsNullOrEmpty(k.FlaechenheizungsTyp) || string.Equals(k.FlaechenheizungsTyp, part.FlaechenheizungsTyp, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (string.IsNullOrEmpty(k.Aufbauvariante) || string.Equals(k.Aufbauvariante, part.Aufbauvariante, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (k.Teilung == null || k.Teilung == part.Teilung) &&
                                            (string.IsNullOrEmpty(k.Zone) || string.Equals(k.Zone, part.Zone, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (k.IRZ == null || k.IRZ == part.IRZ) &&
                                            (string.IsNullOrEmpty(k.Verlegesystem) || string.Equals(k.Verlegesystem, part.Verlegesystem, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (string.IsNullOrEmpty(k.Rohrfuehrung) || string.Equals(k.Rohrfuehrung, part.Rohrfuehrung, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (k.Daemmvariante == null || k.Daemmvariante == part.Daemmvariante) &&
                                            (k.Aussen == null || k.Aussen == part.Aussen) &&
                                            (k.Kuehlung == null || k.Kuehlung == part.Kuehlung) &&
                                            (k.Industrie == null || k.Industrie == part.Industrie) &&
                                            (string.IsNullOrEmpty(k.Verteiler) || string.Equals(k.Verteiler, part.Verteiler, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (string.IsNullOrEmpty(k.Verteilerschrank) || string.Equals(k.Verteilerschrank, part.Verteilerschrank, StringComparison.InvariantCultureIgnoreCase)) &&
                                            (IsMatching(k.AnzahlAbgaenge, part.AnzahlAbgaenge)) &&
                                            (IsMatching(k.AnzahlKreise, part.AnzahlKreise)) &&
                                            (IsMatching(k.AnzRa, part.AnzRa))) ??
                   keys.SingleOrDefault(k => k.SymbolId == part.SymbolId && (k.IsDefault ?? false));
            }
    }
}
