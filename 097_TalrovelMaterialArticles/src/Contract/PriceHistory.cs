/*
 * Wraps an array of dated price points and converts it to a date-keyed dictionary.
 * MergePriceHistories copies the first history and then adds the second, replacing any point with
 * an equal date.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Material.Articles.Contract
{
    public class PriceHistory
    {
        public PricePoint[] Points { get; }

        public PriceHistory(params PricePoint[] points)
        {
            this.Points = points;
        }

        public IReadOnlyDictionary<DateTime, decimal?> ToReadOnlyDictionary()
        {
            // Two points with the same date make ToDictionary throw ArgumentException, so a
            // history's dates must be unique.
            return new ReadOnlyDictionary<DateTime, decimal?>(Points.ToDictionary(pt => pt.Date, pt => pt.Price));
        }

        public static PriceHistory Empty = new PriceHistory();

        public static PriceHistory FromSinglePricePoint(DateTime date, decimal? price)
        {
            return new PriceHistory(new PricePoint(date, price));
        }

        public static PriceHistory MergePriceHistories(PriceHistory priceHistory, PriceHistory newPriceHistory)
        {
            var leftDictionary = new Dictionary<DateTime, decimal?>();

            foreach (var kv in priceHistory.ToReadOnlyDictionary())
            {
                leftDictionary.Add(kv.Key, kv.Value);
            }

            foreach (var kv in newPriceHistory.ToReadOnlyDictionary())
            {
                var key = kv.Key;
                if (leftDictionary.ContainsKey(key))
                {
                    leftDictionary.Remove(key);
                }

                leftDictionary.Add(key, kv.Value);
            }

            return FromDictionary(leftDictionary);
        }

        public static PriceHistory FromDictionary(IReadOnlyDictionary<DateTime, decimal?> dict)
        {
            // The points come in the dictionary's enumeration order, which is not guaranteed to be
            // sorted; ComputeLaunchAndPublishDate sorts by date itself.
            return new PriceHistory(dict.Select(x => new PricePoint(x.Key, x.Value)).ToArray());
        }
    }
}
