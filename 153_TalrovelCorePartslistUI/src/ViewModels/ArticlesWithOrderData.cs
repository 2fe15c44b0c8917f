/*
 * Wraps the article dictionary and gives each article two fixed-width sort keys in enumeration
 * order. The article key is its running position. The long-text key is the position of the first
 * article that has the same long-text hash, so articles sharing a long text sort next to each
 * other. Lookups for unknown links return null or an empty string.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    using System;
    using System.Collections.Generic;

    using Talrovel.Material.Articles.Contract;
    using Talrovel.Material.Articles.Contract.Model;

    public class ArticlesWithOrderData
    {
        public ArticlesWithOrderData(Dictionary<ArticleLink, IArticle> articles)
        {
            var i = 0;
            var longtexts = new Dictionary<string, string>();
            void AddArtikel(IArticle article)
            {
                i++;
                // The running position is padded to ten digits so the keys sort correctly as
                // strings; for example, the third article gets 0000000003.
                var orderArtikel = $"{i:D10}";
                // All articles without a long text share the empty key and group behind the first
                // such article.
                var longtextKey = article?.LongText != null
                    ? article.LongText.GetHashCode().ToString("D10")
                    : "";
                if (!longtexts.ContainsKey(longtextKey))
                {
                    longtexts.Add(longtextKey, orderArtikel);
                }
                // If articles 1 and 4 share a long text, article 4 gets the pair (0000000001,
                // 0000000004).
                var longTextOrder = longtexts[longtextKey];

                this.Orders.Add(article.ArticleLink, new Tuple<string, string>( longTextOrder, orderArtikel ));
            }
            this.Articles = articles;
            // Must exist before the loop, because AddArtikel writes into it.
            this.Orders = new Dictionary<ArticleLink, Tuple<string, string>>();
            foreach (var article in this.Articles.Values)
            {
                AddArtikel(article);
            }
        }

        public Dictionary<ArticleLink, IArticle> Articles { get; }

        private Dictionary<ArticleLink, Tuple<string, string>> Orders { get; }

        public IArticle TryGetArticle(ArticleLink articleLink)
        {
            return !this.Articles.ContainsKey(articleLink) ? null : this.Articles[articleLink];
        }

        public string GetLongTextOrder(ArticleLink articleLink)
        {
            return !this.Orders.ContainsKey(articleLink) ? "" : this.Orders[articleLink].Item1;
        }

        public string GetArticleOrder(ArticleLink articleLink)
        {
            return !this.Orders.ContainsKey(articleLink) ? "" : this.Orders[articleLink].Item2;
        }
    }
}
