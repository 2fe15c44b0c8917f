/*
 * Serves the KTS article lookups from the material repository, either by filtering all its
 * articles with a predicate or by resolving links one at a time. Both methods return lazy
 * sequences that are evaluated on enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.KTS.UI.Repositories
{
    /// <summary>
    /// The articles of the material repository's assortment, as the KTS parts list looks them up.
    /// </summary>
    public class ArticlesRepository : IArticlesRepository
    {
        private readonly IMaterialRepository _materialRepository;

        public ArticlesRepository(IMaterialRepository materialRepository)
        {
            _materialRepository = materialRepository;
        }

        public IEnumerable<IArticle> GetArticles(Predicate<IArticle> predicate)
        {
            return _materialRepository.GetArticles().Where(a => predicate(a));
        }

        public IEnumerable<IArticle> GetArticles(IEnumerable<ArticleLink> articleLinks)
        {
            // Links that TryGetArticle cannot resolve are dropped, so the result keeps input order
            // but can be shorter than the input.
            return articleLinks.Select(_materialRepository.TryGetArticle).Where(a => a != null);
        }
    }
}
