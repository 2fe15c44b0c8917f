using System.Collections.Generic;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Produktdaten.Reporting.Services
{
    /// <summary>
    /// Article links that product series may name without an article in the catalogue (placeholders).
    /// No such link is known; the set is where they are listed.
    /// </summary>
    public static class SpecialArticleLinks
    {
        public static readonly HashSet<ArticleLink> ArticleLinksToIgnore = new HashSet<ArticleLink>();
    }
}
