using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Persistence.Extensions
{
    /// <summary>
    /// The load steps of ArticlesRepositoryLoader: each takes the loaded articles, fills in what
    /// its repository holds and returns them.
    /// </summary>
    public static class GlobalArticlesExtensions
    {
        /// <summary>
        /// Drops articles without an article number and repeats of an article link (the first
        /// stays).
        /// </summary>
        public static GlobalArticle[] WithImportCleanup(this GlobalArticle[] articles)
        {
            return articles
                .Where(a => a != null && !string.IsNullOrWhiteSpace(a.ArticleLink.ArticleNumber))
                .GroupBy(a => a.ArticleLink)
                .Select(g => g.First())
                .ToArray();
        }

        /// <summary>
        /// Sets the main and sub commodity group ids and texts of every article that a commodity
        /// group of its manufacturer lists.
        /// </summary>
        public static GlobalArticle[] WithCommodityGroups(this GlobalArticle[] articles, ICommodityGroupRepository commodityGroupRepository)
        {
            foreach (var manufacturerArticles in articles.GroupBy(a => a.ArticleLink.ManufacturerId))
            {
                var mainCommodityGroups = commodityGroupRepository.GetCommodityGroups(manufacturerArticles.Key);
                if (mainCommodityGroups == null)
                {
                    continue;
                }

                var byArticleNumber = manufacturerArticles.ToLookup(a => a.ArticleLink.ArticleNumber);
                foreach (var mainCommodityGroup in mainCommodityGroups)
                {
                    foreach (var commodityGroup in mainCommodityGroup.SubCommodityGroups ?? Enumerable.Empty<ICommodityGroup>())
                    {
                        foreach (var article in (commodityGroup.ArticleIds ?? new string[0]).SelectMany(id => byArticleNumber[id]))
                        {
                            article.MainCommodityGroupId = mainCommodityGroup.Id;
                            article.MainCommodityGroupText = mainCommodityGroup.Description;
                            article.CommodityGroupId = commodityGroup.Id;
                            article.CommodityGroupText = commodityGroup.Description;
                        }
                    }
                }
            }

            return articles;
        }

        /// <summary>
        /// Marks the articles that have accessories and those that are an accessory of another.
        /// </summary>
        public static GlobalArticle[] WithAccessories(this GlobalArticle[] articles, IAccessoriesRepository accessoriesRepository)
        {
            foreach (var article in articles)
            {
                article.HasAccessories = accessoriesRepository
                    .GetAccessories(new ArticleLinkWithCount(article.ArticleLink, 1, false), false).Any();
                article.IsReferencedAsAccessory = accessoriesRepository.GetArticlesHavingAccessory(article.ArticleLink).Any();
            }

            return articles;
        }

        /// <summary>
        /// Hands every article the file references made for its article link.
        /// </summary>
        public static GlobalArticle[] WithFileReferences(this GlobalArticle[] articles, IEnumerable<FileReference> fileReferences)
        {
            var byArticleLink = fileReferences.ToLookup(f => f.ArticleLink);
            foreach (var article in articles)
            {
                if (byArticleLink.Contains(article.ArticleLink))
                {
                    article.FileReferences = byArticleLink[article.ArticleLink].ToArray();
                }
            }

            return articles;
        }

        public static GlobalArticle[] WithArticleRelationsArticles(this GlobalArticle[] articles, IArticleRelationsRepository articleRelationsRepository)
        {
            foreach (var article in articles)
            {
                article.Successors = articleRelationsRepository.GetSuccessorsArticleLinks(article.ArticleLink);
                article.Predecessors = articleRelationsRepository.GetPredecessorsArticleLinks(article.ArticleLink);
            }

            return articles;
        }

        /// <summary>
        /// Evaluates the prices of every assortment from the price histories at the given time,
        /// now when none is given.
        /// </summary>
        public static GlobalArticle[] WithPricesEvaluatedAt(this GlobalArticle[] articles, DateTime? evaluatePricesAt)
        {
            var at = evaluatePricesAt ?? DateTime.Now;
            foreach (var article in articles)
            {
                article.PricesPerAssortment = new PricesPerAssortment(at, article.PriceHistories);
            }

            return articles;
        }
    }
}
