/*
 * Loads and saves article document references as rows of a CSV file. Reading parses six named
 * columns, builds a FileReference per row with a lowercased manufacturer id and a type mapped from
 * its code by FileReferenceTypeInfoRepository, then drops duplicates and empty references. Writing
 * maps types back to codes under uppercase headers. FileReferenceByArticleLinkComparer decides
 * what counts as a duplicate.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Contract;
    using Contract.Model;
    using Contract.Repositories;
    using Csv;
    using Talrovel.Common.Utilities.Linq;
    using Extensions;

    public class CsvFileReferenceRepository : IFileReferenceRepository
    {
        public static readonly CsvColumnDefinition ManufacturerColumn = new CsvColumnDefinition("Manufacturer", true);

        public static readonly CsvColumnDefinition ArticleNumberColumn =
            new CsvColumnDefinition("ArticleNumber", true);

        public static readonly CsvColumnDefinition DocumentColumn = new CsvColumnDefinition("Document", true);
        public static readonly CsvColumnDefinition DocumentTypeColumn = new CsvColumnDefinition("DocumentType", true);
        public static readonly CsvColumnDefinition DocumentNameColumn = new CsvColumnDefinition("DocumentName", true);
        public static readonly CsvColumnDefinition LanguageColumn = new CsvColumnDefinition("Language", false);

        public static CsvColumnDefinition[] ColumnDefinitions =
        {
            ManufacturerColumn, ArticleNumberColumn, DocumentColumn, DocumentTypeColumn, DocumentNameColumn,
            LanguageColumn
        };

        private readonly string _csvFilename;

        public CsvFileReferenceRepository(string csvFilename)
        {
            _csvFilename = csvFilename;
        }

        public FileReference[] GetFileReferences()
        {
            // A missing file means no references, not an error.
            if (!File.Exists(_csvFilename))
            {
                return new FileReference[0];
            }

            var reader = new CsvFileReader();
            var rows = reader.Read(_csvFilename, ColumnDefinitions);

            // LINQ Distinct yields items in first-seen order, so of several duplicate rows the one
            // earliest in the file is kept.
            FileReference[] references =
                rows.Select(r => Deserialize(r, ManufacturerColumn, ArticleNumberColumn, DocumentColumn,
                        DocumentTypeColumn, DocumentNameColumn, LanguageColumn))
                    .Distinct(new FileReferenceByArticleLinkComparer())
                    .Where(x => x != null)
                    .RemoveEmptyReferences()
                    .ToArray();
            return references;
        }

        private static FileReference Deserialize(CsvRow row, CsvColumnDefinition manufacturerColumn,
            CsvColumnDefinition articleNumberColumn, CsvColumnDefinition documentColumn,
            CsvColumnDefinition documentTypeColumn, CsvColumnDefinition documentNameColumn,
            CsvColumnDefinition languageColumn)
        {
            row.TryRead(manufacturerColumn, out string manufacturerId);
            // Lowercasing matches the lowercased manufacturer keys built from directory names in
            // ByManufacturerFileReferenceRepository.
            manufacturerId = manufacturerId.ToLowerInvariant();
            row.TryRead(articleNumberColumn, out string articleNumber);
            row.TryRead(documentColumn, out string relativePath);
            row.TryRead(documentTypeColumn, out string documentTypeName);
            // Unknown or missing type codes become ReferenceType.Unspecified instead of failing
            // the row.
            ReferenceType referenceType = FileReferenceTypeInfoRepository.ImageNameToReferenceType(documentTypeName);
            row.TryRead(documentNameColumn, out string documentName);

            // The language stays null when the column is absent, empty or whitespace.
            LanguageId languageId = null;
            if (row.TryRead(languageColumn, out string languageIdStr) && !string.IsNullOrWhiteSpace(languageIdStr))
            {
                languageId = new LanguageId(languageIdStr);
            }

            return new FileReference(new ArticleLink(manufacturerId, articleNumber), relativePath, referenceType,
                documentName, languageId);
        }

        /// <summary>
        /// Rewrites the whole file from the map. Keys only group the rows; manufacturer and article
        /// number come from each reference's own ArticleLink, not from the key.
        /// </summary>
        public void WriteDocumentReferencesFile(Dictionary<string, FileReference[]> articleDocumentsReferences)
        {
            var csvFileWriter = new CsvFileWriter();
            var columnDefinitions = new[]
            {
                new CsvColumnDefinition("MANUFACTURER", true), new CsvColumnDefinition("ARTICLENUMBER", true),
                new CsvColumnDefinition("DOCUMENT", true), new CsvColumnDefinition("DOCUMENTTYPE", true),
                new CsvColumnDefinition("DOCUMENTNAME", true), new CsvColumnDefinition("LANGUAGE", true)
            };

            var rows = new List<CsvRow>();

            foreach (var articleId in articleDocumentsReferences.Keys)
            {
                // The row index restarts at zero for every key, so indices are unique only within
                // one article's group.
                var rowIndex = 0;
                foreach (var fReference in articleDocumentsReferences[articleId])
                {
                    // Column infos are rebuilt for every row, keyed by lowercase name, and
                    // numbered in the order the dictionary enumerates them. The value array below
                    // is positional, so it must list values in that same column order.
                    var columnInfos =
                        columnDefinitions.Select(c => new CsvFileReader.ColumnInfo(c))
                            .ToDictionary(columnInfo => columnInfo.ColumnDefinition.Name.ToLowerInvariant());
                    var index = 0;
                    foreach (var columnInfo in columnInfos.Values)
                    {
                        columnInfo.IndexOfColumn = index++;
                    }

                    var relativePath = fReference.RelativePath;
                    var referenceTypeToString = FileReferenceTypeInfoRepository.ReferenceTypeToImageName(fReference.ReferenceType);

                    // A null language is written as an empty string, which Deserialize reads back
                    // as a null language, so the round trip holds.
                    rows.Add(new CsvRow(new[]
                    {
                            fReference.ArticleLink.ManufacturerId,
                            fReference.ArticleLink.ArticleNumber,
                            relativePath,
                            referenceTypeToString, 
                            fReference.Description,
                            fReference.LanguageId != null ? (string) fReference.LanguageId : ""
                        },
                        columnInfos, rowIndex++));
                }
            }

            // All rows are handed to the writer at once, after the loop has built them.
            csvFileWriter.Write(_csvFilename, columnDefinitions, rows);
        }
    }

    /// <summary>
    /// Counts two references as the same entry when article link, relative path, type and language
    /// are equal. DocumentName is ignored, so rows differing only in name collapse to the first
    /// one.
    /// </summary>
    class FileReferenceByArticleLinkComparer : IEqualityComparer<FileReference>
    {
        public bool Equals(FileReference x, FileReference y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (ReferenceEquals(x, null))
            {
                return false;
            }

            if (ReferenceEquals(y, null))
            {
                return false;
            }

            // Different runtime types, such as a subclass and its base, never compare equal.
            if (x.GetType() != y.GetType())
            {
                return false;
            }

            // The static object.Equals returns true for two nulls, false for one null, and
            // otherwise calls the links' and languages' own Equals.
            return Equals(x.ArticleLink, y.ArticleLink) &&
                   x.RelativePath == y.RelativePath && x.ReferenceType == y.ReferenceType &&
                   Equals(x.LanguageId, y.LanguageId);
        }

        /// <summary>
        /// Hashes the same four fields Equals compares, using multiply-by-397 and XOR; unchecked
        /// lets the multiplication wrap instead of throwing. Equal references hash alike as long as
        /// ArticleLink and LanguageId hash consistently with their own Equals.
        /// </summary>
        public int GetHashCode(FileReference obj)
        {
            unchecked
            {
                var hashCode = (obj.ArticleLink != null ? obj.ArticleLink.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.RelativePath != null ? obj.RelativePath.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)obj.ReferenceType;
                hashCode = (hashCode * 397) ^ (obj.LanguageId != null ? obj.LanguageId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
