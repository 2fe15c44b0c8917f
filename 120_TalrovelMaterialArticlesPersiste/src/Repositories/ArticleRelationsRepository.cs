/*
 * Reads article relations from CSV files at construction and answers lookups in both directions.
 * For each manufacturer id it parses every .csv file in that manufacturer's successors folder
 * under the given path. Each data row links the article in its first two columns with the article
 * in its last two. SuccessorsArticleLinkRelations maps the first article to the set of second
 * articles, and the private map holds the reverse. Both maps are filled only during construction.
 */
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class ArticleRelationsRepository : IArticleRelationsRepository
    {
        private const string SuccessorsSearchPattern = "*.csv";
        private const string SuccessorsSubDirectory = "successors";

        private readonly IManufacturerIdRepository _manufacturerIdRepository;

        private readonly Dictionary<ArticleLink, HashSet<ArticleLink>> _predecessorsArticleLinkRelations;
        private readonly string _successorPath;


        public ArticleRelationsRepository(string successorPath, IManufacturerIdRepository manufacturerIdRepository)
        {
            _successorPath = successorPath;
            _manufacturerIdRepository = manufacturerIdRepository;
            SuccessorsArticleLinkRelations = new Dictionary<ArticleLink, HashSet<ArticleLink>>();
            _predecessorsArticleLinkRelations = new Dictionary<ArticleLink, HashSet<ArticleLink>>();
            Init();
        }

        /// <summary>
        /// Keyed by the link from columns one and two, with links from columns three and four as
        /// values; callers can reach and change these sets directly.
        /// </summary>
        public Dictionary<ArticleLink, HashSet<ArticleLink>> SuccessorsArticleLinkRelations { get; }


        public ArticleLink[] GetSuccessorsArticleLinks(ArticleLink articleLink)
        {
            // Gives null rather than an empty array when the link has no entry, and otherwise a
            // new array so the stored set stays untouched.
            ArticleLink[] successorsArticleLinks = null;
            if (SuccessorsArticleLinkRelations.TryGetValue(articleLink, out var watchedArticleLinks))
            {
                successorsArticleLinks = watchedArticleLinks.ToArray();
            }

            return successorsArticleLinks;
        }

        public ArticleLink[] GetPredecessorsArticleLinks(ArticleLink articleLink)
        {
            // Same null rule as GetSuccessorsArticleLinks, over the reverse map.
            ArticleLink[] predecessorsArticleLinks = null;
            if (_predecessorsArticleLinkRelations.TryGetValue(articleLink, out var watchedArticleLinks))
            {
                predecessorsArticleLinks = watchedArticleLinks.ToArray();
            }

            return predecessorsArticleLinks;
        }


        private void Init()
        {
            var manufacturerIds = _manufacturerIdRepository.GetManufacturerIds();
            foreach (var manufacturerId in manufacturerIds)
            {
                var directoryStr = Path.Combine(_successorPath, manufacturerId, SuccessorsSubDirectory);
                // Manufacturers without a successors folder are skipped, and every matching file
                // in the folder is parsed.
                if (Directory.Exists(directoryStr))
                {
                    var files = Directory.EnumerateFiles(directoryStr, SuccessorsSearchPattern);
                    foreach (var file in files)
                    {
                        ParseArticleRelationsFromCsvFile(file);
                    }
                }
            }
        }

        /// <summary> Parse given CSV file. Data structure: separator = semicolon, columns: succ manufacturerId, succ articleId, predecessor manufacturerId, predecessor articleId </summary>
        private void ParseArticleRelationsFromCsvFile(string successorsCsvFileName)
        {
            // An exception while reading a file is logged and stops that file only. Rows parsed
            // before it stay in both maps, and the other files are still read.
            try
            {
                using (StreamReader reader = new StreamReader(successorsCsvFileName))
                {
                    int lineCounter = 0;
                    while (true)
                    {
                        var line = reader.ReadLine();
                        if (line == null)
                            break;
                        // The split has no quoting, so a semicolon inside a value adds a column
                        // and makes the row fail the four-column check.
                        var values = line.Split(new char[] {';'});
                        // Header raus
                        lineCounter++;
                        // The first line of each file is taken as a header and never parsed.
                        // Because the counter includes that line, the logged row number is the
                        // line number in the file, counted from 1.
                        if (lineCounter > 1)
                        {
                            // Rows with fewer or more than four fields, including empty lines, are
                            // logged and skipped.
                            if (values.Length != 4)
                            {
                                Console.WriteLine($"File: {successorsCsvFileName} Row: {lineCounter} incomplete columns");
                                continue;
                            }
                            // Manufacturer ids are lower-cased so links match regardless of
                            // casing, while article ids stay as written. For example,
                            // ABC;123;DEF;456 stores (abc,123) to {(def,456)} here and (def,456)
                            // to {(abc,123)} in the reverse map.
                            var successorManufacturer = values[0].ToLower();
                            var successorArticleId = values[1];
                            var predecessorManufacturer = values[2].ToLower();
                            var predecessorArticleId = values[3];

                            var sArticleLink = new ArticleLink(successorManufacturer, successorArticleId);
                            var pArticleLink = new ArticleLink(predecessorManufacturer, predecessorArticleId);

                            // Successors
                            if (SuccessorsArticleLinkRelations.TryGetValue(sArticleLink, out var successorArticleLinks))
                            {
                                // Repeated rows add nothing, since each key holds a set.
                                if (!successorArticleLinks.Contains(pArticleLink))
                                    successorArticleLinks.Add(pArticleLink);
                            }
                            else
                            {
                                SuccessorsArticleLinkRelations.Add(sArticleLink, new HashSet<ArticleLink>{pArticleLink});
                            }

                            // Watchers
                            if (_predecessorsArticleLinkRelations.TryGetValue(pArticleLink, out var watchedArticleLinks))
                            {
                                if (!watchedArticleLinks.Contains(sArticleLink))
                                    watchedArticleLinks.Add(sArticleLink);
                            }
                            else
                            {
                                _predecessorsArticleLinkRelations.Add(pArticleLink, new HashSet<ArticleLink>{sArticleLink});
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ArticleRelationsRepository.ParseArticleRelationsFromCsvFile Error: " + ex);
            }
        }
    }
}
