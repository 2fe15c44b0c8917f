/*
 * Converts between the parts-list DatanormLink and the article-contract ArticleLink in both
 * directions. The manufacturer id and the article number are copied across field for field.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Common.Partslist.Extensions
{
    internal static class DatanormLinkExtensions
    {
        public static ArticleLink ToArticleLink(this DatanormLink datanormLink)
        {
            return new ArticleLink(datanormLink.HerstellerId, datanormLink.ArtikelId);
        }

        public static DatanormLink ToDatanormLink(this ArticleLink articleLink)
        {
            return new DatanormLink(articleLink.ManufacturerId, articleLink.ArticleNumber);
        }
    }
}
