/*
 * Wraps another global articles repository and narrows each returned article's file references to
 * one language. GetArticles passes the predicate to the inner repository, so it is tested on
 * unfiltered articles. Each result then becomes a new GlobalArticle that keeps only references
 * with no language or the configured one, with duplicates removed by FileReferenceComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class ArticlesFilteredByLanguageRepository : IGlobalArticlesRepository
    {
        private readonly IGlobalArticlesRepository _articlesRepository;
        private readonly LanguageId _languageId;


        public ArticlesFilteredByLanguageRepository(IGlobalArticlesRepository articlesRepository, LanguageId languageId)
        {
            _articlesRepository = articlesRepository;
            _languageId = languageId;
        }


        public IEnumerable<IGlobalArticle> GetArticles(Predicate<IGlobalArticle> predicate)
        {
            // The projection is lazy, so filtering runs as the caller enumerates.
            return _articlesRepository.GetArticles(predicate)
                .Select(Filter);
        }

        private IGlobalArticle Filter(IGlobalArticle article)
        {
            return FilterGlobalArticle(article);
        }

        private IGlobalArticle FilterGlobalArticle(IGlobalArticle globalArticle)
        {
            // A null article or null reference list yields null here instead of an empty array.
            var fileReferences = globalArticle?.FileReferences
                ?.Where(fileReference => fileReference.LanguageId == default || fileReference.LanguageId.Equals(_languageId))
                .Distinct(new FileReferenceComparer())
                .ToArray();

            var filteredGlobalArticle = new GlobalArticle(globalArticle, globalArticle?.PricesPerAssortment?.EvaluatedAt) { FileReferences = fileReferences };
            return filteredGlobalArticle;
        }
    }

    internal class FileReferenceComparer : IEqualityComparer<FileReference>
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

            if (x.GetType() != y.GetType())
            {
                return false;
            }

            // Language is not compared. A file listed both with no language and with the chosen
            // one therefore collapses to its first occurrence.
            return Equals(x.ArticleLink, y.ArticleLink) && x.RelativePath == y.RelativePath &&
                   x.ReferenceType == y.ReferenceType && x.Description == y.Description;
        }

        public int GetHashCode(FileReference obj)
        {
            // The hash concatenates the compared fields, so equal references hash alike as long as
            // equal links give equal text.
            var s = obj.ArticleLink?.ToString() + obj.RelativePath + (int)obj.ReferenceType + obj.Description;
            return s.GetHashCode();
        }
    }
}
