/*
 * Reads a price history as a date-to-price map in which a null price marks a point without a
 * price. TryGetPrice finds the price in force on a date, and TryGetDeprecationDate finds the last
 * null-priced point up to that date. IsDeprecated requires both no price in force and such a
 * point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.Articles.Extensions
{
    public static class PriceHistoryExtensions
    {
        public static decimal? TryGetPrice(this IReadOnlyDictionary<DateTime, decimal?> priceHistory)
        {
            return priceHistory.TryGetPrice(DateTime.UtcNow);
        }

        public static decimal? TryGetPrice(this IReadOnlyDictionary<DateTime, decimal?> priceHistory, DateTime date)
        {
            DateTime? maxKeyProcessed = null;
            decimal? latestPrice = null;
            foreach (var kvp in priceHistory)
            {
                var key = kvp.Key;
                var arg = kvp.Value;
                // The latest key not after date wins, whatever the enumeration order. A null
                // result means either that no point comes earlier or that a null price is in
                // force.
                if (key <= date && (maxKeyProcessed == null || maxKeyProcessed < key))
                {
                    maxKeyProcessed = key;
                    latestPrice = arg;
                }
            }
            return latestPrice;
        }

        public static DateTime? TryGetDeprecationDate(this IReadOnlyDictionary<DateTime, decimal?> priceHistory, DateTime date)
        {
            if (!priceHistory.Keys.Any())
                return DateTime.MinValue;

            var pointsWithNoPrice = priceHistory.OrderBy(x => x.Key).ToArray();

            var last = pointsWithNoPrice.Last();

            // A newest point on or after date that carries a price means not deprecated, so null
            // is returned.
            if (last.Key >= date)
            {
                if (last.Value != null)
                    return null;
            }

            var dates = pointsWithNoPrice.Where(y => y.Value == null).Select(kvp => kvp.Key).Cast<DateTime?>().ToArray();

            var result = dates.LastOrDefault(d => d <= date);

            // With no null-priced point up to date, and also for an empty map, MinValue is
            // returned rather than null, and IsDeprecated accepts it as a deprecation date.
            if (result == null)
                return DateTime.MinValue;

            return result;
        }

        public static bool IsDeprecated(this PriceHistory priceHistory, DateTime date)
        {

            return priceHistory.ToReadOnlyDictionary().IsDeprecated(date);
        }

        public static bool IsDeprecated(this IReadOnlyDictionary<DateTime, decimal?> priceHistory, DateTime date)
        {
            var deprecatedDate = priceHistory.TryGetDeprecationDate(date);

            if (deprecatedDate == null)
                return false;

            var price = priceHistory.TryGetPrice(date);

            // E.g. day 1 price 10 and day 5 null: on day 7 the price is null with deprecation day
            // 5, so deprecated; on day 3 price 10 is in force, so not.
            if (price != null)
                return false;

            if (deprecatedDate != null && deprecatedDate <= date)
                return true;

            return false;
        }

        public static IGlobalArticle WithPriceHistories(this IGlobalArticle article, PriceHistories histories)
        {
            // Builds a new GlobalArticle from the article, keeping its PricesPerAssortment
            // evaluation time, with the histories replaced.
            return new Model.GlobalArticle(article, article.PricesPerAssortment?.EvaluatedAt)
            {
                PriceHistories = histories
            };
        }
    }
}
