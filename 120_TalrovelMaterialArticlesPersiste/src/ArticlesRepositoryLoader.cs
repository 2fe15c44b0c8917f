/*
 * Builds an in-memory article repository from a data directory. Articles are loaded from JSON and
 * then enriched in this order: commodity groups, accessories, file references, article relations
 * and prices. Manufacturer data comes from a CSV that is located through the parent of dataPath,
 * and it feeds the relations step. File references are collected from every manufacturer's
 * documents folder and deduplicated before they are attached.
 */
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Implementation;
using Talrovel.Material.Articles.Persistence.Extensions;
using Talrovel.Material.Articles.Persistence.FileSystem;
using Talrovel.Material.Articles.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Material.Articles.Persistence.Services;

namespace Talrovel.Material.Articles.Persistence
{
    public static class ArticlesRepositoryLoader
    {
        public static IGlobalArticlesRepository Load(string dataPath, DateTime? evaluatePricesAt = null)
        {
            // The manufacturer CSV is looked up relative to the parent of dataPath, not dataPath
            // itself.
            var globalDataPath = Path.Combine(dataPath, "..");
            var manufacturerCsvFilePath = ManufacturerDataUtils.GetManufacturerCsvFilePath(globalDataPath);
            var manufacturerData = ManufacturerDataUtils.Read(manufacturerCsvFilePath);
            var manufacturerIdRepository = new ManufacturerIdRepository(manufacturerData);

            var articles = ArticlePersistence.LoadArticles(dataPath)
                .WithImportCleanup()
                .WithCommodityGroups(new CommodityGroupRepository(dataPath))
                .WithAccessories(new FileSystemAccessoriesRepository(dataPath))
                .WithFileReferences(ReadAllFileReferences(dataPath))
                .WithArticleRelationsArticles(new ArticleRelationsRepository(dataPath, manufacturerIdRepository))
                .WithPricesEvaluatedAt(evaluatePricesAt);

            return new InMemoryGlobalArticlesRepository(articles);
        }

        /// <summary>
        /// Distinct keeps the first reference of each group the comparer treats as equal. When two
        /// CSVs clash, the one read earlier wins, and directory enumeration order decides which one
        /// that is.
        /// </summary>
        private static FileReference[] ReadAllFileReferences(string dataPath)
        {
            return ReadFileReferences(dataPath)
                .SelectMany(x => x)
                .Distinct(new FileReferenceByArticleLinkComparer())
                .ToArray();
        }

        private static IEnumerable<FileReference[]> ReadFileReferences(string dataPath)
        {
            if (dataPath == null)
            {
                return Enumerable.Empty<FileReference[]>();
            }

            var fileReferenceArrayList = new List<FileReference[]>();

            // Only immediate subdirectories are scanned. Each is treated as one manufacturer and
            // checked for a documents folder.
            foreach (var manufacturerPath in Directory.GetDirectories(dataPath))
            {
                var documentsPath = Path.Combine(manufacturerPath, "documents");
                fileReferenceArrayList.AddRange(ReadDocumentsReferences(documentsPath));
            }
            return fileReferenceArrayList;

        }

        /// <summary>
        /// As an iterator, nothing is read until it is enumerated, but AddRange in the caller
        /// enumerates it at once. Every CSV beneath documents, at any depth, becomes one array.
        /// </summary>
        private static IEnumerable<FileReference[]> ReadDocumentsReferences(string documentsPath)
        {
            if (!Directory.Exists(documentsPath))
            {
                yield break;
            }

            foreach (var file in Directory.EnumerateFiles(documentsPath, "*.csv", SearchOption.AllDirectories))
            {
                var repo = new CsvFileReferenceRepository(file);
                yield return repo.GetFileReferences();
            }
        }
    }
}
