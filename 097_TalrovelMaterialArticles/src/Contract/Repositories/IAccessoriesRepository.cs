/*
 * Two-way accessory lookup: the accessories of an article, with counts, and the articles that have
 * a given article as an accessory.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Contract.Repositories
{
	public interface IAccessoriesRepository
    {
        IEnumerable<ArticleLinkWithCount> GetAccessories(ArticleLinkWithCount article, bool roundValues);
        IEnumerable<ArticleLink> GetArticlesHavingAccessory(ArticleLink accessory);
    }
}
