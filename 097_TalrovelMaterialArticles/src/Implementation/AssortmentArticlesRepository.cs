/*
 * Gives the articles of one assortment from a global article repository. On the first query it
 * selects the global articles whose price histories contain the assortment's key. It wraps each in
 * an ArticleAdapter bound to that assortment and caches the result in an in-memory repository that
 * serves all later queries.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Implementation
{
    public class AssortmentArticlesRepository : IArticlesRepository
    {
        private readonly AssortmentId _assortmentId;
        private readonly IGlobalArticlesRepository _globalArticlesRepository;

        private InMemoryArticlesRepository _repo;

        /// <summary>
        /// Built once, on first access; global articles added or repriced afterwards do not appear
        /// in this view.
        /// </summary>
        private InMemoryArticlesRepository Repo => _repo = _repo ?? new InMemoryArticlesRepository(CreateArticles(_globalArticlesRepository, _assortmentId));

        public AssortmentArticlesRepository(IGlobalArticlesRepository globalArticlesRepository, AssortmentId assortmentId)
        {
            _globalArticlesRepository = globalArticlesRepository;
            _assortmentId = assortmentId;
        }

        private static IArticle[] CreateArticles(IGlobalArticlesRepository globalArticlesRepository, AssortmentId assortmentId)
        {
            // Articles without a price history for this assortment are left out, so every adapter
            // wraps an article whose Histories contain this assortment's key.
            return globalArticlesRepository.GetArticles(a => a.PriceHistories.Histories.ContainsKey((string)assortmentId)).Select(a=>Convert(a, assortmentId)).ToArray();
        }
        #region IArticlesRepository
        /// <inheritdoc />
        public IEnumerable<IArticle> GetArticles(System.Predicate<IArticle> predicate)
        {
            return Repo.GetArticles(predicate);
        }
        /// <inheritdoc />
        public IEnumerable<IArticle> GetArticles(IEnumerable<ArticleLink> articleLinks)
        {
            return Repo.GetArticles(articleLinks);
        }
        #endregion

        private static IArticle Convert(IGlobalArticle globalArticle, AssortmentId assortmentId)
        {
            return new ArticleAdapter(globalArticle, assortmentId);
        }
    }
}
