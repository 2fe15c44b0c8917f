/*
 * Reads and writes article lists as JSON, one articles.json per manufacturer directory.
 * SaveArticles groups articles by manufacturer id and writes each group into a subdirectory named
 * after the sanitized id. LoadArticles walks the tree recursively, reads every articles.json in
 * parallel and merges the results. Both directions use the same serializer settings, so the
 * dictionary key converter applies to reads and writes alike.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Persistence.JsonConverters;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence
{
    public static class ArticlePersistence
    {
        private const string ArticlesFileName = "articles.json";

        /// <summary>
        /// Returns an empty array when the directory does not exist. When isValidManufacturerId is
        /// given, it sees the lowercased name of each file's parent directory, and files it rejects
        /// are skipped. Files are processed concurrently, so the order of the merged array depends
        /// on which file finishes first.
        /// </summary>
        public static GlobalArticle[] LoadArticles(string path, Func<string, bool> isValidManufacturerId = null)
        {
            if (!Directory.Exists(path))
            {
                return Array.Empty<GlobalArticle>();
            }

            var articlesFiles = Directory.GetFiles(path, ArticlesFileName, SearchOption.AllDirectories);

            var result = new List<GlobalArticle>();
            var lockObj = new object();
            Parallel.ForEach(articlesFiles, file =>
            {
                // For an articles.json lying directly in path, this is the last segment of path
                // itself.
                var manufacturerId = Path.GetFileName(Path.GetDirectoryName(file))?.ToLowerInvariant();

                if (isValidManufacturerId != null && !isValidManufacturerId(manufacturerId))
                {
                    return;
                }

                var stopwatch = new Stopwatch();
                stopwatch.Start();
                var jsonData = File.ReadAllText(file, Encoding.UTF8);
                var articles = JsonConvert.DeserializeObject<GlobalArticle[]>(jsonData, JsonSerializerSettings);
                if (articles == null)
                {
                    throw new Exception("Error during deserialization of Article[].");
                }

                // List<T> is not thread-safe, so the lock serializes the AddRange calls coming
                // from the parallel workers.
                lock (lockObj)
                {
                    result.AddRange(articles);
                }
                stopwatch.Stop();
            });
            return result.ToArray();
        }

        public static void SaveArticles(string path, IGlobalArticle[] articles)
        {
            var groupedArticles = articles.GroupBy(a => a.ArticleLink.ManufacturerId);
            foreach (var kvp in groupedArticles)
            {
                var manufacturerId = kvp.Key;

                var serialized = JsonConvert.SerializeObject(kvp.ToArray(), JsonSerializerSettings);

                // The directory name keeps the id's original case; only LoadArticles lowercases
                // it, and only when passing it to the filter.
                var manufacturerPath = Path.Combine(path, MakeValidFileName(manufacturerId));
                if (!Directory.Exists(manufacturerPath)) Directory.CreateDirectory(manufacturerPath);

                TextIo.WriteTextToFile(Path.Combine(manufacturerPath, ArticlesFileName), serialized);
            }
        }

        /// <summary>
        /// A new settings object, with its own converter instance, is built on each access, so
        /// parallel loads never share one.
        /// </summary>
        private static JsonSerializerSettings JsonSerializerSettings
        {
            get { return new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Include,
                Converters = new JsonConverter[] { new DictionaryWithAssortmentIdKeyConverter() },
                Formatting = Formatting.Indented
            }; }
        }

        private static string MakeValidFileName(string name)
        {
            var invalidFileNameParts = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // The first alternative turns trailing dots, together with any invalid characters
            // before them, into one underscore; the second replaces each run of invalid
            // characters. Traced: "a/b.." gives "a_b_", and "x..." gives "x_".
            var invalidRegStr =  $@"([{invalidFileNameParts}]*\.+$)|([{invalidFileNameParts}]+)";
            return Regex.Replace(name, invalidRegStr, "_").Trim();
        }
    }
}
