/*
 * Loads per-language article texts for every manufacturer once, at construction, and serves them
 * by language. Init reads the LanguageData.csv file in each manufacturer's LanguageData folder
 * under the data path, where one exists. The rows are merged into one dictionary per language.
 * Only after every manufacturer is read does DefaultLanguageDataCreator.SetDefaultValues run over
 * the whole collection.
 */
#nullable enable

using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Persistence.Csv;
using Talrovel.Material.Articles.Persistence.Serializers;
using Talrovel.Material.Articles.Persistence.Services;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class ArticleLanguageDataRepositories : IArticleLanguageDataRepositories
    {
        private const string LanguageDataPath = "LanguageData";
        private const string LanguageDataCsv = "LanguageData.csv";

        private readonly string _dataPath;
        private readonly LanguageId[] _supportedLanguages;
        private readonly IManufacturerIdRepository _manufacturerIdRepository;

        /// <summary>
        /// Keyed by language; each value maps article links from all manufacturers to their texts.
        /// </summary>
        private readonly IDictionary<LanguageId, IDictionary<ArticleLink, ArticleLanguageData>?> _languageDataRepositories = new Dictionary<LanguageId, IDictionary<ArticleLink, ArticleLanguageData>?>();


        public ArticleLanguageDataRepositories(string dataPath, IEnumerable<LanguageId> supportedLanguages, IManufacturerIdRepository manufacturerIdRepository)
        {
            _dataPath = dataPath;
            _supportedLanguages = supportedLanguages.ToArray();
            _manufacturerIdRepository = manufacturerIdRepository;

            Init();
        }


        public IDictionary<ArticleLink, ArticleLanguageData>? TryGetLanguageData(LanguageId languageId)
        {
            // Gives null both for a language never loaded and for one whose stored map is null.
            if (_languageDataRepositories.TryGetValue(languageId, out var data))
                return data;
            return null;
        }


        private void Init()
        {
            var manufacturerIds = _manufacturerIdRepository.GetManufacturerIds();
            foreach (var manufacturerId in manufacturerIds)
            {
                var csvFileName = Path.Combine(_dataPath, manufacturerId, LanguageDataPath, LanguageDataCsv);
                // Manufacturers without the file are skipped without notice.
                if (!File.Exists(csvFileName))
                    continue;

                ReadManufacturer(manufacturerId, csvFileName, _supportedLanguages, _languageDataRepositories);
            }

            DefaultLanguageDataCreator.SetDefaultValues(_languageDataRepositories);
        }


        /// <summary>
        /// Merges into the passed dictionary and creates a language map the first time that
        /// language appears. Because Dictionary.Add is used, an article link already present for
        /// that language, e.g. from another file, throws.
        /// </summary>
        internal static void ReadManufacturer(string manufacturerId, string csvFileName, LanguageId[] supportedLanguages, IDictionary<LanguageId, IDictionary<ArticleLink, ArticleLanguageData>?> languageDataRepositories)
        {
            var languageCsvDatas = ArticleCsvDataSerializer.ReadCsv(csvFileName, manufacturerId, supportedLanguages);
            foreach (var languageCsvData in languageCsvDatas)
            {
                var languageId = languageCsvData.Key;
                if (!languageDataRepositories.TryGetValue(languageId, out var languageData))
                {
                    languageData = new Dictionary<ArticleLink, ArticleLanguageData>();
                    languageDataRepositories[languageId] = languageData;
                }

                foreach (var csvData in languageCsvData.Value)
                {
                    languageData!.Add(csvData.Key, Transform(csvData.Value));
                }
            }
        }

        private static ArticleLanguageData Transform(ArticleCsvData csvData)
        {
            // Copies the CSV text fields in order and passes null as the last argument.
            return new ArticleLanguageData(csvData.ShortText1, csvData.ShortText2, csvData.LongText, csvData.DimensionText,
                csvData.MainCommodityGroupText, csvData.CommodityGroupText, csvData.DiscountGroup, null);
        }
    }
}
