/*
 * Converts between DatanormLink and ArticleLink in both directions by passing HerstellerId and
 * ArtikelId to the ArticleLink constructor and ManufacturerId and ArticleNumber to the
 * DatanormLink constructor.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Material.Extensions
{
    public static class DatanormLinkExtensions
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
