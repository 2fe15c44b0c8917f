/*
 * Adds a shortcut that asks an accessories repository for the accessories of one article.
 */
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Extensions
{
    public static class AccessoriesRepositoryExtensions
    {
        /// <summary>
        /// Wraps the link with count 1 and the default-accessory flag off, and passes roundValues
        /// on unchanged.
        /// </summary>
        public static IEnumerable<ArticleLinkWithCount> GetAccessoriesByArticleLink(
            this IAccessoriesRepository repository, ArticleLink link, bool roundValues)
        {
            // Accessory für ein einzelnes Item
            return repository.GetAccessories(
                new ArticleLinkWithCount(link, 1.0m, false), roundValues);
        }
    }
}
