/*
 * Applies the price-history rules of ArticleExtensions to one assortment of a global article,
 * looking its history up in PriceHistories.Histories. An assortment without an entry counts as
 * invalid, has no launch date and is NoLongerAvailable. The article's DiscontinuedStart applies to
 * every assortment.
 */
using System;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Extensions
{
    public static class GlobalArticleExtensions
    {
        public static bool IsValid(this IGlobalArticle article, AssortmentId assortmentId, DateTime today)
        {
            if (!article.PriceHistories.Histories.TryGetValue(assortmentId, out var priceHistory))
                return false;

            return priceHistory.IsValid(today);
        }

        public static DateTime? ComputeLaunchAndPublishDate(this IGlobalArticle article, AssortmentId assortmentId, DateTime today, out DateTime? publishDate)
        {
            // publishDate is reset before the lookup, so the out value is null when the assortment
            // has no entry.
            publishDate = null;
            if (!article.PriceHistories.Histories.TryGetValue(assortmentId.ToString(), out var priceHistory))
                return null;

            return priceHistory.ComputeLaunchAndPublishDate(today, out publishDate);
        }

        public static SalesStatus ComputeSalesStatus(this IGlobalArticle article, AssortmentId assortmentId, DateTime today)
        {
            if (!article.PriceHistories.Histories.TryGetValue(assortmentId, out var priceHistory))
                return SalesStatus.NoLongerAvailable;

            return priceHistory.ComputeSalesStatus(today, article.DiscontinuedStart);
        }
    }
}
