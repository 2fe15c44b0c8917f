/*
 * Converts article master data between pipe-separated text rows and one dictionary per language,
 * keyed by ArticleLink. On the read side, rows come either from a CSV file, using the column list
 * from GetCsvColumns, or from a spreadsheet via ReadRows. Read and FillDictionaries then turn each
 * row into one ArticleCsvData per supported language, cleaning quotes and HTML-like markup along
 * the way. On the write side, WriteCsv regroups the per-language dictionaries by article and emits
 * a header plus one line per article. The file is written as UTF-8 with a byte order mark and CRLF
 * line ends, and the same seven per-language column prefixes are used in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence.Csv;
using Talrovel.Material.Articles.Persistence.Serializers.Excel;

namespace Talrovel.Material.Articles.Persistence.Serializers
{
    public static class ArticleCsvDataSerializer
    {
        /// <summary>
        /// Used as the field delimiter by the CSV reader, when joining written lines, and by
        /// EscapeField to decide whether a field must be quoted.
        /// </summary>
        public static readonly char Separator = '|';
        /// <summary>
        /// Each prefix gets an upper-cased language suffix in GetCsvColumns, giving seven optional
        /// columns per language; this matches the seven values GetColumnValuesToWrite emits per
        /// language.
        /// </summary>
        public static readonly string[] PropertyNamePrefixes = new[] { "Short1_", "Short2_", "Long_", "DimText_", "Group_", "SubGroup_", "DiscountGroup_" };

        /// <summary>
        /// ReplaceHtmlTags applies these pairs in array order, so order matters: the combined
        /// superscript pair must come before the bare "&lt;sup&gt;" pair, or only the tags would be
        /// stripped. The last pair turns " - " into a line break plus dash, and for group texts
        /// ReplaceCrLf turns it back: "a - b" becomes "a\r\n- b" and then "a - b".
        /// </summary>
        private static readonly Tuple<string, string>[] TagsToReplace =
            new[]
            {
                new Tuple<string, string>("&#160;", "\x00A0"),
                new Tuple<string, string>("<br/>", "\r\n"),
                new Tuple<string, string>("<br />", "\r\n"),
                new Tuple<string, string>("&apos;", "'"),
                new Tuple<string, string>("&lt;", "<"),
                new Tuple<string, string>("&gt;", ">"),
                new Tuple<string, string>("<sup>\u00AE</sup>", "\u00AE"),
                new Tuple<string, string>("<sup>", ""),
                new Tuple<string, string>("</sup>", ""),
                new Tuple<string, string>("<table id=\"tablepress-62\"><tbody><tr><td /></tr></tbody></table>", ""),
                new Tuple<string, string>(" - ", "\r\n- ")
            };

        /// <summary>
        /// The three key columns are marked required; the language-specific columns built elsewhere
        /// are not.
        /// </summary>
        private static readonly CsvColumnDefinition ArticleNumberColumn = new CsvColumnDefinition("ArticleNumber", true);
        private static readonly CsvColumnDefinition MainCommodityGroupIdColumn = new CsvColumnDefinition("GroupId", true);
        private static readonly CsvColumnDefinition CommodityGroupIdColumn = new CsvColumnDefinition("SubGroupId", true);

        /// <summary>
        /// Returns a dictionary for every supported language, each mapping ArticleLink to that
        /// language's data; all languages share the same set of article keys because each accepted
        /// row adds an entry to every language.
        /// </summary>
        public static IDictionary<LanguageId, IDictionary<ArticleLink, ArticleCsvData>> Read(string manufacturer,
                                                                                             LanguageId[] supportedLanguages,
                                                                                             IEnumerable<CsvRow> rows)
        {
            var languageDictionaries = new Dictionary<LanguageId, IDictionary<ArticleLink, ArticleCsvData>>();

            // Pre-creating the dictionaries guarantees each language key exists even when no rows
            // are accepted, and FillDictionaries indexes them without checking.
            foreach (var languageId in supportedLanguages)
            {
                var dictionary = new Dictionary<ArticleLink, ArticleCsvData>();
                languageDictionaries[languageId] = dictionary;
            }

            // Every ArticleLink produced here carries the lower-cased manufacturer, so lookups
            // against these dictionaries must use the lower-cased form.
            var lowerManufacturer = manufacturer.ToLower();
            FillDictionaries(lowerManufacturer, supportedLanguages, rows, languageDictionaries);

            return languageDictionaries;
        }

        /// <summary>
        /// Reads a file using the same separator and column list that Read later expects, so the
        /// two stay consistent.
        /// </summary>
        public static IEnumerable<CsvRow> ReadRowsFromCsv(string csvFilename, LanguageId[] languageIds)
        {
            var csvFileReader = new CsvFileReader(Separator);
            var rows = csvFileReader.Read(csvFilename, GetCsvColumns(languageIds));
            return rows;
        }

        /// <summary>
        /// Always yields the three key columns first, then seven optional columns per language. For
        /// example, two languages give 3 + 2 × 7 = 17 definitions; a language rendering as "de"
        /// adds Short1_DE through DiscountGroup_DE.
        /// </summary>
        public static IEnumerable<CsvColumnDefinition> GetCsvColumns(LanguageId[] languageIds)
        {
            var columnDefinitions = new List<CsvColumnDefinition>
                {
                    ArticleNumberColumn,
                    MainCommodityGroupIdColumn,
                    CommodityGroupIdColumn
                };

            foreach (var languageId in languageIds)
            {
                var suffix = languageId.ToString().ToUpperInvariant();
                foreach (var propertyNamePrefix in PropertyNamePrefixes)
                {
                    columnDefinitions.Add(new CsvColumnDefinition(propertyNamePrefix + suffix, false));
                }
            }

            return columnDefinitions;
        }

        /// <summary>
        /// This is an iterator, so nothing, including the DataRows copy, runs until the result is
        /// enumerated. Column order and names come only from the spreadsheet header, not from
        /// expectedColumns.
        /// </summary>
        public static IEnumerable<CsvRow> ReadRows(SpreadSheet spreadSheet, IEnumerable<CsvColumnDefinition> expectedColumns)
        {
            var rows = spreadSheet.DataRows.ToArray();

            // With no data rows the header is never inspected, so an empty sheet yields nothing
            // even if its header would be unusable.
            if (rows.Length == 0)
            {
                yield break;
            }

            var columns = GetCsvColumnInfos(spreadSheet.HeaderRow).ToArray();
            // Header names are already lower-cased here, so two headers differing only in case, or
            // sanitizing to the same text, make ToDictionary throw.
            var columnName2ColumnInfo = columns.ToDictionary(c => c.ColumnDefinition.Name, c => c);

            // The zero-based data-row index is passed to CsvRow as its line number, cast from the
            // unsigned loop counter.
            for (var row = 0U; row < rows.Length; ++row)
            {
                var values = columns.Select(
                    (columnDefinition, columnIndex) =>
                        {
                            var columnName = spreadSheet.GetColumnNameByValue(columnDefinition.ColumnDefinition.Name);
                            var cell = spreadSheet.TryGetCell(row, columnName);
                            // Absent cells become empty strings, so every CsvRow has exactly one
                            // value per kept header column.
                            return cell == null ? "" : cell.Value;
                        }).ToArray();

                yield return new CsvRow(values, columnName2ColumnInfo, (int)row);
            }
        }

        /// <summary>
        /// Yields one required column per non-blank header cell, named by its sanitized,
        /// lower-cased text.
        /// </summary>
        internal static IEnumerable<CsvFileReader.ColumnInfo> GetCsvColumnInfos(SpreadSheet.Row headerRow)
        {
            var columnIndex = 0;
            foreach (var columnName in headerRow.Cells)
            {
                var sanitizedColumnName = SpreadSheet.GetSanitizedColumnName(columnName.Value);
                if (!string.IsNullOrWhiteSpace(sanitizedColumnName))
                {
                    // The index advances only for kept headers, so IndexOfColumn is the position
                    // among non-blank headers; this matches the order of the value arrays built in
                    // ReadRows.
                    yield return new CsvFileReader.ColumnInfo(new CsvColumnDefinition(sanitizedColumnName.ToLowerInvariant(), true)) { IndexOfColumn = columnIndex++ };
                }
            }
        }

        /// <summary>
        /// Requires a pre-created dictionary for every language in supportedLanguages. Rows are
        /// processed in order, and a duplicate throws only after earlier rows have already been
        /// added.
        /// </summary>
        private static void FillDictionaries(string manufacturerId,
                                             LanguageId[] supportedLanguages,
                                             IEnumerable<CsvRow> rows,
                                             Dictionary<LanguageId, IDictionary<ArticleLink, ArticleCsvData>> languageDictionaries)
        {
            foreach (var row in rows)
            {
                string articleNumber;
                row.TryRead(ArticleNumberColumn, out articleNumber);
                articleNumber = CsvRow.CleanupQuotes(articleNumber);

                // Rows whose article number is missing or whitespace after quote cleanup are
                // skipped silently.
                if (!string.IsNullOrWhiteSpace(articleNumber))
                {
                    var articleLink = new ArticleLink(manufacturerId, articleNumber);

                    string mainCommodityGroupId;
                    row.TryRead(MainCommodityGroupIdColumn, out mainCommodityGroupId);
                    // Group ids default to empty strings when the column yields nothing after
                    // cleanup.
                    mainCommodityGroupId = CsvRow.CleanupQuotes(mainCommodityGroupId) ?? "";

                    string commodityGroupId;
                    row.TryRead(CommodityGroupIdColumn, out commodityGroupId);
                    commodityGroupId = CsvRow.CleanupQuotes(commodityGroupId) ?? "";

                    string quantityUnit;
                    // These language-independent fields are read once per row and copied into
                    // every language's record; their raw values are stored without quote or markup
                    // cleanup.
                    row.TryRead(new CsvColumnDefinition("QUANTITY_UNIT", false), out quantityUnit);

                    string graphicFilename;
                    row.TryRead(new CsvColumnDefinition("GRAPHIC", false), out graphicFilename);

                    string width;
                    row.TryRead(new CsvColumnDefinition("WIDTH", false), out width);

                    string height;
                    row.TryRead(new CsvColumnDefinition("HEIGHT", false), out height);

                    string depth;
                    row.TryRead(new CsvColumnDefinition("DEPTH", false), out depth);

                    string weight;
                    row.TryRead(new CsvColumnDefinition("WEIGHT", false), out weight);

                    string discontinuedStart;
                    row.TryRead(new CsvColumnDefinition("DISCONTINUEDSTART", false), out discontinuedStart);

                    foreach (var languageId in supportedLanguages)
                    {
                        // A separate instance per language, so later changes to one language's
                        // record do not affect another.
                        var data = new ArticleCsvData
                            {
                                MainCommodityGroupId = mainCommodityGroupId,
                                CommodityGroupId = commodityGroupId
                            };

                        var suffix = languageId.ToString().ToUpperInvariant();
                        string s;
                        if (row.TryRead(new CsvColumnDefinition("Short1_" + suffix, false), out s))
                        {
                            data.ShortText1 = ReplaceHtmlTags(CsvRow.CleanupQuotes(s));
                        }

                        if (row.TryRead(new CsvColumnDefinition("Short2_" + suffix, false), out s))
                        {
                            data.ShortText2 = ReplaceHtmlTags(CsvRow.CleanupQuotes(s));
                        }

                        if (row.TryRead(new CsvColumnDefinition("Long_" + suffix, false), out s))
                        {
                            data.LongText = ReplaceHtmlTags(CsvRow.CleanupQuotes(s));
                        }

                        if (row.TryRead(new CsvColumnDefinition("DIMTEXT_" + suffix, false), out s))
                        {
                            data.DimensionText = ReplaceHtmlTags(CsvRow.CleanupQuotes(s));
                        }

                        if (row.TryRead(new CsvColumnDefinition("Group_" + suffix, false), out s))
                        {
                            // Group, subgroup and discount texts are additionally flattened to one
                            // line: any CRLF, including those produced from "<br/>" or " - ",
                            // becomes a single space.
                            data.MainCommodityGroupText = ReplaceCrLf(ReplaceHtmlTags(CsvRow.CleanupQuotes(s)));
                        }

                        if (row.TryRead(new CsvColumnDefinition("SubGroup_" + suffix, false), out s))
                        {
                            data.CommodityGroupText = ReplaceCrLf(ReplaceHtmlTags(CsvRow.CleanupQuotes(s)));
                        }

                        if (row.TryRead(new CsvColumnDefinition("DiscountGroup_" + suffix, false), out s))
                        {
                            data.DiscountGroup = ReplaceCrLf(ReplaceHtmlTags(CsvRow.CleanupQuotes(s)));
                        }

                        data.QuantityUnit = quantityUnit;
                        data.GraphicFilename = graphicFilename;
                        data.Width = width;
                        data.Height = height;
                        data.Depth = depth;
                        data.Weight = weight;
                        data.DiscontinuedStart = discontinuedStart;

                        // The check runs per language, so a repeated article number for the same
                        // manufacturer throws on the first language, reporting the row's line
                        // number.
                        if (languageDictionaries[languageId].ContainsKey(articleLink))
                        {
                            throw new System.Exception(string.Format("Duplicate article found in line {0} (article: {1}).", row.LineNumber, articleLink));
                        }

                        languageDictionaries[languageId].Add(articleLink, data);
                    }
                }
            }
        }

        /// <summary>
        /// Null passes through unchanged.
        /// </summary>
        private static string ReplaceCrLf(string text)
        {
            return text == null ? null : text.Replace("\r\n", " ");
        }

        /// <summary>
        /// Null passes through; otherwise each replacement pair is applied in turn to the result of
        /// the previous one.
        /// </summary>
        private static string ReplaceHtmlTags(string text)
        {
            if (text == null)
            {
                return null;
            }

            foreach (var tuple in TagsToReplace)
            {
                text = text.Replace(tuple.Item1, tuple.Item2);
            }

            return text;
        }

        /// <summary>
        /// The header lists every language key of data. Each article line lists only the languages
        /// present for that article, in that article's dictionary order.
        /// </summary>
        public static void WriteCsv(IDictionary<LanguageId, IDictionary<ArticleLink, ArticleCsvData>> data, string csvFilename)
        {
            var languageIds = data.Keys;
            var columnHeaders = CreateColumnHeaders(languageIds);
            // All lines are built before the file is touched, so an exception while building them
            // leaves an existing file in place.
            var linesToWrite = new[] { columnHeaders }.Concat(GetRowsToWrite(data)).ToArray();
            WriteAsUtf8WithByteOrderMark(csvFilename, linesToWrite);
        }

        /// <summary>
        /// Any existing file is removed and recreated. Encoding.UTF8.GetBytes adds no byte order
        /// mark, so the mark is written once by hand, and every line, including the last, ends with
        /// CRLF.
        /// </summary>
        private static void WriteAsUtf8WithByteOrderMark(string csvFilename, string[] lines)
        {
            System.IO.File.Delete(csvFilename);
            using (var fileStream = System.IO.File.Create(csvFilename))
            {
                // UTF8-BOM
                fileStream.WriteByte(0xEF);
                fileStream.WriteByte(0xBB);
                fileStream.WriteByte(0xBF);

                foreach (var line in lines)
                {
                    var encoded = Encoding.UTF8.GetBytes(line);
                    fileStream.Write(encoded, 0, encoded.Length);
                    fileStream.WriteByte(0x0D); // 13 == CR
                    fileStream.WriteByte(0x0A); // 10 == LF
                }
            }
        }

        /// <summary>
        /// Inverts the language → article → data structure into article → language → data, so each
        /// article yields exactly one output line.
        /// </summary>
        private static IEnumerable<string> GetRowsToWrite(IDictionary<LanguageId, IDictionary<ArticleLink, ArticleCsvData>> dictionary)
        {
            var metaDict = new Dictionary<ArticleLink, Dictionary<LanguageId, ArticleCsvData>>();

            foreach (var languageId in dictionary.Keys)
            {
                var languageDictionary = dictionary[languageId];
                foreach (var keyValuePair in languageDictionary)
                {
                    var articleLink = keyValuePair.Key;
                    var csvData = keyValuePair.Value;

                    // An article appears in the output if it exists in at least one language; the
                    // inner dictionary is never empty.
                    if (!metaDict.ContainsKey(articleLink))
                    {
                        metaDict.Add(articleLink, new Dictionary<LanguageId, ArticleCsvData>());
                    }

                    metaDict[articleLink][languageId] = csvData;
                }
            }

            var separator = Separator.ToString();
            foreach (var keyValuePair in metaDict)
            {
                var articleLink = keyValuePair.Key;
                var data = keyValuePair.Value;

                // The group ids are taken from one chosen language because a line has only one
                // pair of id columns.
                var preferredData = GetPreferredData(data);
                var languageIds = data.Keys;
                yield return
                    string.Join(
                        separator,
                        new[] { articleLink.ArticleNumber, preferredData.MainCommodityGroupId, preferredData.CommodityGroupId }.Concat(
                            languageIds.SelectMany(languageId => GetColumnValuesToWrite(data[languageId]))));
            }
        }

        /// <summary>
        /// Picks "en", then "de", then whichever entry enumerates first. An empty dictionary yields
        /// a new record with empty ids, though GetRowsToWrite never passes one.
        /// </summary>
        private static ArticleCsvData GetPreferredData(Dictionary<LanguageId, ArticleCsvData> data)
        {
            foreach (var ietfLanguageTag in new[] { "en", "de" })
            {
                var languageId = new LanguageId(ietfLanguageTag);
                if (data.ContainsKey(languageId))
                {
                    return data[languageId];
                }
            }

            var csvData = data.Values.FirstOrDefault();
            if (csvData == null)
            {
                csvData = new ArticleCsvData
                    {
                        CommodityGroupId = "",
                        MainCommodityGroupId = ""
                    };
            }

            return csvData;
        }

        /// <summary>
        /// The fixed header names match the three required columns read by FillDictionaries.
        /// </summary>
        private static string CreateColumnHeaders(IEnumerable<LanguageId> languageIds)
        {
            return string.Join(Separator.ToString(), new[] { "ArticleNumber", "GroupId", "SubGroupId" }.Concat(languageIds.SelectMany(GetColumns)));
        }

        /// <summary>
        /// Uses languageId.Value for the suffix, whereas the read side uses languageId.ToString().
        /// </summary>
        private static string[] GetColumns(LanguageId languageId)
        {
            var suffix = languageId.Value.ToUpperInvariant();
            return new[]
                {
                    "Short1_" + suffix,
                    "Short2_" + suffix,
                    "Long_" + suffix,
                    "DimText_" + suffix,
                    "GROUP_" + suffix,
                    "SUBGROUP_" + suffix,
                    "DISCOUNTGROUP_" + suffix
                };
        }

        /// <summary>
        /// Order must match GetColumns so that values line up under their headers.
        /// </summary>
        private static string[] GetColumnValuesToWrite(ArticleCsvData articleCsvData)
        {
            return new[]
                {
                    PrepareForWrite(articleCsvData.ShortText1),
                    PrepareForWrite(articleCsvData.ShortText2),
                    PrepareForWrite(articleCsvData.LongText),
                    PrepareForWrite(articleCsvData.DimensionText),
                    PrepareForWrite(articleCsvData.MainCommodityGroupText),
                    PrepareForWrite(articleCsvData.CommodityGroupText),
                    PrepareForWrite(articleCsvData.DiscountGroup)
                };
        }

        /// <summary>
        /// Null becomes an empty field, and line breaks are encoded as "&lt;br/&gt;". For example,
        /// "x - y" read in as "x\r\nr- y" without the stray r, that is "x\r\n- y", is written back
        /// as "x&lt;br/&gt;- y".
        /// </summary>
        private static string PrepareForWrite(string s)
        {
            if (s == null)
            {
                return "";
            }

            return EscapeField(s.Replace("\r\n", "<br/>").Replace("\n", "<br/>"));
        }

        /// <summary>
        /// Double quotes are always doubled, but the field is wrapped in quotes only if it contains
        /// the separator. For example, a"b becomes a""b unwrapped, while a|b becomes "a|b".
        /// </summary>
        private static string EscapeField(string field)
        {
            if (field == null)
            {
                return field;
            }

            field = field.Replace("\"", "\"\"");
            if (!field.Contains(Separator))
            {
                return field;
            }

            return "\"" + field + "\"";
        }

        /// <summary>
        /// Convenience path: reads the file, then builds the per-language dictionaries with the
        /// lower-cased manufacturer.
        /// </summary>
        public static IDictionary<LanguageId, IDictionary<ArticleLink, ArticleCsvData>> ReadCsv(string csvFileName, string manufacturerId, LanguageId[] supportedLanguages)
        {
            var rows = ReadRowsFromCsv(csvFileName, supportedLanguages);
            return Read(manufacturerId, supportedLanguages, rows);
        }
    }
}
