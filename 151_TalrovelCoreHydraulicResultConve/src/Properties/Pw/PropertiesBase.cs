/*
 * Converts a DatanormLink into an ArticleLink for derived property classes, taking ArtikelId as
 * the article number and HerstellerId as the manufacturer id.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw
{
    internal abstract class PropertiesBase
    {
        public ArticleLink ToArticleLink(DatanormLink link)
        {
            var result = new ArticleLink(articleNumber: link.ArtikelId, manufacturerId: link.HerstellerId);
            return result;
        }
    }
}
