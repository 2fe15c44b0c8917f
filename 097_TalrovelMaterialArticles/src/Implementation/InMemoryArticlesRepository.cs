/*
 * Serves queries over a fixed article array. Predicate queries scan the array, while link queries
 * use a dictionary keyed by article link that is built on first use.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Implementation
{
    public class InMemoryArticlesRepository : IArticlesRepository
    {
        private readonly IArticle[] _articles;

        public InMemoryArticlesRepository(IArticle[] articles)
        {
            _articles = articles;
        }

        private Dictionary<ArticleLink, IArticle> ArticlesDictionary
        {
            get
            {
                if(_articlesDictionary == null)
                {
                    _articlesDictionary = new Dictionary<ArticleLink, IArticle>();
                    foreach (var a in _articles)
                    {
                        // Duplicate links overwrite, so the last article with a given link wins
                        // lookups, while predicate queries still see every duplicate.
                        _articlesDictionary[a.ArticleLink] = a;
                    }
                }
                return _articlesDictionary;
            }
        }
        private Dictionary<ArticleLink, IArticle> _articlesDictionary;

        #region IArticlesRepository
        /// <inheritdoc />
        public IEnumerable<IArticle> GetArticles(System.Predicate<IArticle> predicate)
        {
            // A null predicate returns nothing rather than everything; the Where runs lazily, each
            // time the result is enumerated.
            return predicate==null? Enumerable.Empty<IArticle>(): _articles.Where(article => predicate(article));
        }
        /// <inheritdoc />
        public IEnumerable<IArticle> GetArticles(IEnumerable<ArticleLink> articleLinks)
        {
            var articles = new List<IArticle>();
            foreach(var articleLink in articleLinks)
            {
                IArticle article;
                ArticlesDictionary.TryGetValue(articleLink, out article);
                // Missing links add null, so the result matches the input in length and order:
                // links A, X, B with X unknown give a, null, b.
                articles.Add(article);
            }
            return articles;
        }
        #endregion
    }
}
