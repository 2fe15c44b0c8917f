/*
 * Immutable link from an article to one of its spare parts and the position text;
 * SparePartsRepository indexes these by article and by spare part.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class SparePartMapping
    {
        public ArticleLink ArticleLink { get; }
        public SparePartLink SparePartLink { get; }
        public string Position { get; }

        public SparePartMapping(ArticleLink articleLink, SparePartLink sparePartLink, string position)
        {
            ArticleLink = articleLink;
            SparePartLink = sparePartLink;
            Position = position;
        }
    }
}
