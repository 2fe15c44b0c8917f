/*
 * Answers spare-part lookups in both directions from a fixed set of mappings, indexed once at
 * construction: article to its spare parts, and spare part to the articles containing it. Unknown
 * keys return an empty array instead of failing.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Common.Utilities;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class SparePartsRepository : ISparePartsRepository
    {
        private readonly IDictionary<ArticleLink, SparePartInfo[]> _spareParts;
        private readonly IDictionary<ArticleLink, ArticleLink[]> _sparePartsInverse;

        public SparePartsRepository(IEnumerable<SparePartMapping> mappings, System.Action<string>? logToConsole=null)
        {
            if (logToConsole != null)
            {
                logToConsole.Invoke("** Start registering mappings");
            }
            _spareParts = new Dictionary<ArticleLink, SparePartInfo[]>();
            // The mappings are enumerated twice, once per grouping, so a lazy sequence is
            // evaluated twice.
            foreach (var x in mappings.GroupBy(m => m.ArticleLink))
            {
                // Duplicate spare-part links for one article collapse to the first mapping's
                // position.
                _spareParts.Add(x.Key, x.Select(x => new SparePartInfo(x.SparePartLink, x.Position)).Distinct(new CompareBySparePartLink()).ToArray());
            }
            _sparePartsInverse = new Dictionary<ArticleLink, ArticleLink[]>();
            foreach (var x in mappings.GroupBy(m => m.SparePartLink))
            {
                // The spare-part link is cast to ArticleLink for the key, and the lookup below
                // applies the same cast, so keys match.
                _sparePartsInverse.Add((ArticleLink)x.Key, x.Select(x => x.ArticleLink).Distinct().ToArray());
            }
            if (logToConsole != null)
            {
                logToConsole.Invoke("** End registering mappings");
            }
        }

        /// <summary>
        /// Returns the internal dictionary itself, so changes made through it alter later lookups.
        /// </summary>
        public IDictionary<ArticleLink, SparePartInfo[]> AllSpareParts => _spareParts;

        public SparePartInfo[] GetSpareParts(ArticleLink articleLink)
        {
            if (_spareParts.TryGetValue(articleLink, out var spareParts))
            {
                return spareParts;
            }

            return new SparePartInfo[] { };
        }

        public ArticleLink[] GetArticlesHavingArticleAsSparePart(SparePartLink sparePartLink)
        {
            if (_sparePartsInverse.TryGetValue((ArticleLink)sparePartLink, out var containingArticles))
            {
                return containingArticles;
            }

            return new ArticleLink[] { };
        }
    }
}
