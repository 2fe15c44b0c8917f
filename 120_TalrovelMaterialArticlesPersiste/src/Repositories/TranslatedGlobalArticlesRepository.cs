/*
 * Presents a base article repository in one target language by copying each article and
 * overwriting its texts from per-article language data. On the first GetArticles call every base
 * article is translated once and cached. Later calls only filter that cache, so changes made to
 * the base repository afterwards are not seen. Each copy is tagged with the language its texts are
 * actually in: the target language, the data's fallback language, or German when no data exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.Articles.Model;
using Talrovel.Common.Utilities;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class TranslatedGlobalArticlesRepository : IGlobalArticlesRepository
    {
        /// <summary>
        /// German is treated as the language of the base article texts.
        /// </summary>
        public static readonly string DataNormLanguageId = new LanguageId("de");
        private readonly IGlobalArticlesRepository _articlesRepository;
        private readonly IDictionary<ArticleLink, ArticleLanguageData> _languageDataDictionary;
        private IGlobalArticle[]? _allTranslatedArticles;

        public LanguageId LanguageId { get; }

        public TranslatedGlobalArticlesRepository(
            LanguageId languageId,
            IGlobalArticlesRepository articlesRepository,
            IDictionary<ArticleLink, ArticleLanguageData> languageDataDictionary)
        {
            _articlesRepository = articlesRepository;
            _languageDataDictionary = languageDataDictionary;

            LanguageId = languageId;
        }

        public override string ToString()
        {
            return $"{nameof(TranslatedGlobalArticlesRepository)}: {LanguageId}";
        }

        public IEnumerable<IGlobalArticle> GetArticles(Predicate<IGlobalArticle> predicate)
        {
            // A null predicate yields no articles instead of throwing.
            if (predicate == null)
            {
                return Enumerable.Empty<IGlobalArticle>();
            }

            if (_allTranslatedArticles == null)
            {
                var notTranslatedArticles = _articlesRepository.GetArticles(_ => true);
                // The language id must be a valid culture name; an unknown one can make
                // CultureInfo throw CultureNotFoundException on this first call.
                var cultureInfo = new CultureInfo(LanguageId.Value);
                _allTranslatedArticles = TranslateArticles(notTranslatedArticles, _languageDataDictionary, LanguageId, cultureInfo);
            }

            return _allTranslatedArticles.Where(a => predicate(a));
        }

        private static IGlobalArticle[] TranslateArticles(IEnumerable<IGlobalArticle> articles, IDictionary<ArticleLink, ArticleLanguageData> languageDataDictionary, LanguageId languageId, CultureInfo cultureInfo)
        {
            return articles.Select(a => TranslateArticle(a, languageDataDictionary, languageId, cultureInfo))
                .Where(a => a != null).ToArray();
        }

        private static IGlobalArticle TranslateArticle(
            IGlobalArticle article,
            IDictionary<ArticleLink, ArticleLanguageData> languageDataDictionary,
            LanguageId languageId,
            CultureInfo cultureInfo)
        {
            // The copy keeps the source prices' evaluation time and translates file references by
            // culture, whichever branch follows.
            var translatedArticle = new GlobalArticle(article, article.PricesPerAssortment?.EvaluatedAt)
            {
                FileReferences = article.FileReferences.Translate(cultureInfo)
            };

            // Without data, or with data that names a fallback language, the base texts stay; &&
            // binds tighter than || below. E.g. requesting "fr" with no entry tags the article
            // "de", and an entry with fallback "en" tags it "en".
            if (!languageDataDictionary.TryGetValue(article.ArticleLink, out var languageData) || languageData.FallbackLanguageId != null)
            {
                if (languageData != null && languageData.FallbackLanguageId == languageId || languageData == null && languageId == DataNormLanguageId)
                {
                    translatedArticle.LanguageId = languageId;
                }
                else
                {
                    var fallbackLanguageId = languageData == null ? DataNormLanguageId : (string)languageData.FallbackLanguageId;
                    translatedArticle.LanguageId = fallbackLanguageId;
                }
            }
            else if (languageId == DataNormLanguageId && !string.IsNullOrWhiteSpace(article.ShortText1))
            {
                // When data exists without a fallback, a German request keeps the base texts of an
                // article that already has ShortText1.
                translatedArticle.LanguageId = languageId;
            }
            else
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                translatedArticle.LanguageId = languageId;
                // Otherwise all seven text fields come from the data, so a null there replaces the
                // base text.
                TranslateArticle(translatedArticle, languageData);
            }

            return translatedArticle;
        }

        private static void TranslateArticle(GlobalArticle article, ArticleLanguageData data)
        {
            article.ShortText1 = data.ShortText1;
            article.ShortText2 = data.ShortText2;
            article.LongText = data.LongText;
            article.DimensionText = data.DimensionText;
            article.MainCommodityGroupText = data.MainCommodityGroupText;
            article.CommodityGroupText = data.CommodityGroupText;
            article.DiscountGroup = data.DiscountGroup;
        }
    }
}
