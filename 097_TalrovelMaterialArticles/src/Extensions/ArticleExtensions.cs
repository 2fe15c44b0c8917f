/*
 * Works out an article's validity, launch and publish dates and sales status from its price
 * history. The IArticle overloads unwrap PriceHistory and pass it to the internal PriceHistory
 * overloads. ComputeSalesStatus combines the other two: a publish date gives FutureArticle at
 * once, and otherwise validity, launch date and discontinuation start go into the static rule
 * method.
 */
using System;
using System.Linq;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.Articles.Extensions
{
    public static class ArticleExtensions
    {
        public static bool IsValid(this IArticle article, DateTime today)
        {
            var priceHistory = article?.PriceHistory;

            return priceHistory?.IsValid(today) == true;
        }

        internal static bool IsValid(this PriceHistory priceHistory, DateTime today)
        {
            // A null history or one without points is never valid; any other history is valid
            // unless it is deprecated on today.
            if (priceHistory?.Points.Any() != true)
                return false;

            var priceHistoryDictionary = priceHistory.ToReadOnlyDictionary();

            if (priceHistoryDictionary.IsDeprecated(today))
                return false;

            return true;
        }

        public static DateTime? ComputeLaunchAndPublishDate(this IArticle article, DateTime today, out DateTime? publishDate)
        {
            publishDate = null;

            if (article == null)
                return null;

            var priceHistory = article.PriceHistory;

            if (priceHistory == null)
                return null;

            return priceHistory.ComputeLaunchAndPublishDate(today, out publishDate);
        }

        internal static DateTime? ComputeLaunchAndPublishDate(this PriceHistory priceHistory, DateTime today, out DateTime? publishDate)
        {
            publishDate = null;

            if (priceHistory?.Points.Any() != true)
                return null;

            // Sorted newest first, First() is the newest point and Last() the oldest; earliest is
            // the oldest point that has a price.
            var orderedDescending = priceHistory.Points.OrderByDescending(x => x.Date).ToArray();

            var earliest = orderedDescending.LastOrDefault(p => p.Price != null);

            if (earliest == null)
                return null;

            var latest = orderedDescending.First();

            // A publish date is set only when every point lies after today and the newest point
            // carries a price.
            if (latest.Price != null && orderedDescending.All(d => d.Date > today))
                publishDate = latest.Date;

            var mostRecent = orderedDescending.Last();

            // If the oldest point is itself the first priced one, there is no launch date. For
            // example, day 1 with no price and day 10 with price 10 give launch day 10, while a
            // lone day 10 with price 10 gives null.
            if (ReferenceEquals(mostRecent, earliest))
                return null;

            return earliest.Date;
        }

        public static SalesStatus ComputeSalesStatus(this IArticle article, DateTime today)
        {
            var priceHistory = article?.PriceHistory;
            if (priceHistory == null)
            {
                return SalesStatus.NoLongerAvailable;
            }

            return priceHistory.ComputeSalesStatus(today, article.DiscontinuedStart);
        }

        internal static SalesStatus ComputeSalesStatus(this PriceHistory priceHistory, DateTime today, DateTime? discontinuedStart)
        {
            if (priceHistory == null)
                return SalesStatus.NoLongerAvailable;

            var isValid = priceHistory.IsValid(today);

            var launchDate = priceHistory.ComputeLaunchAndPublishDate(today, out var publishDate);

            // This check comes before validity, so a future article is FutureArticle even though
            // IsValid is false for it.
            if (publishDate != null)
                return SalesStatus.FutureArticle;

            return ComputeSalesStatus(launchDate, discontinuedStart, isValid, today);
        }

        public static SalesStatus ComputeSalesStatus(DateTime? launchDate, DateTime? articleDiscontinuedStart, bool isValid, DateTime today)
        {
            if (isValid == false)
                return SalesStatus.NoLongerAvailable;

            // Discontinuation takes precedence over the launch date. A launch in today's calendar
            // year or a later one counts as NewArticle; a launch in the previous year gives
            // Available.
            if (articleDiscontinuedStart != null)
                return articleDiscontinuedStart.Value <= today ? SalesStatus.NoLongerAvailable : SalesStatus.Expires;
            else if (launchDate != null && launchDate.Value.Year >= today.Year)
                return SalesStatus.NewArticle;

            return SalesStatus.Available;
        }
    }
}
