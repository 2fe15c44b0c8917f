/*
 * Holds one articles repository per language and hands out a language-filtered wrapper around it.
 * Create registers a translated repository only for supported languages that have language data.
 * Any other language falls back to the English repository.
 */
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class TranslatedGlobalArticlesRepositories : ITranslatedGlobalArticlesRepositories
    {
        public static readonly LanguageId DefaultLanguageId = new LanguageId("en");

        private readonly IDictionary<LanguageId, IGlobalArticlesRepository> _repositories =
            new Dictionary<LanguageId, IGlobalArticlesRepository>();

        public IGlobalArticlesRepository Get(LanguageId languageId)
        {
            // A new wrapper is built on each call; nothing is cached.
            return new ArticlesFilteredByLanguageRepository(GetInternal(languageId), languageId);
        }

        private IGlobalArticlesRepository GetInternal(LanguageId languageId)
        {
            if (_repositories.TryGetValue(languageId, out var repo))
            {
                return repo;
            }

            // If English itself was never registered, this indexer throws KeyNotFoundException.
            return _repositories[DefaultLanguageId];
        }

        internal void Register(LanguageId languageId, IGlobalArticlesRepository repository)
        {
            // Dictionary.Add throws on a language registered twice, so a repeated id in
            // supportedLanguageIds that has data makes Create fail.
            _repositories.Add(languageId, repository);
        }

        public static TranslatedGlobalArticlesRepositories Create(
            IEnumerable<LanguageId> supportedLanguageIds,
            IGlobalArticlesRepository articlesRepository,
            IArticleLanguageDataRepositories articleLanguageDataRepositories)
        {
            var globalArticlesRepositoryLanguageDictionary = new TranslatedGlobalArticlesRepositories();
            foreach (var languageId in supportedLanguageIds)
            {
                var languageData = articleLanguageDataRepositories.TryGetLanguageData(languageId);
                // Languages without data are skipped and served by the English fallback in Get.
                if (languageData != null)
                {
                    var globalArticlesRepository = new TranslatedGlobalArticlesRepository(languageId, articlesRepository, languageData);
                    globalArticlesRepositoryLanguageDictionary.Register(languageId, globalArticlesRepository);
                }
            }

            return globalArticlesRepositoryLanguageDictionary;
        }
    }
}
