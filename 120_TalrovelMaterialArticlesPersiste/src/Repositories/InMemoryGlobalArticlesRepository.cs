/*
 * Serves queries from a fixed array of articles held in memory. A null predicate yields no
 * articles rather than all of them.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Contract;
    using Contract.Repositories;

    public class InMemoryGlobalArticlesRepository : IGlobalArticlesRepository
    {
        private readonly IGlobalArticle[] _articles;

        public InMemoryGlobalArticlesRepository(IGlobalArticle[] articles)
        {
            _articles = articles;
        }

        public IEnumerable<IGlobalArticle> GetArticles(Predicate<IGlobalArticle> predicate)
        {
            if (predicate == null)
            {
                return Enumerable.Empty<IGlobalArticle>();
            }

            // Where is deferred, so the predicate runs only when the result is enumerated, and
            // again on every enumeration.
            return _articles.Where(article => predicate(article));
        }
    }
}
