/*
 * Holds one price history per assortment, keyed by the assortment id string and serialized as an
 * array through DictionaryAsArrayConverter. The constructors that take one history or AssortmentId
 * keys convert to the string-keyed form, which both JSON libraries use to deserialize. The static
 * helpers merge two sets per assortment or build null-price histories.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Material.Articles.Contract
{
    public class PriceHistories
    {
        [JsonConverter(typeof(DictionaryAsArrayConverter<string, PriceHistory>))]
        public IReadOnlyDictionary<string, PriceHistory> Histories { get; }

        public PriceHistories(PriceHistory history)
            : this(new ReadOnlyDictionary<AssortmentId, PriceHistory>(
                new Dictionary<AssortmentId, PriceHistory>
                {
                    { new AssortmentId("DE"), history }
                }))
        {
        }

        public PriceHistories(IReadOnlyDictionary<AssortmentId, PriceHistory> histories)
            : this(histories.ToDictionary(x => x.Key.Value, x => x.Value))
        {
        }

        [Newtonsoft.Json.JsonConstructor, System.Text.Json.Serialization.JsonConstructor]
        public PriceHistories(IReadOnlyDictionary<string, PriceHistory> histories)
        {
            Histories = histories;
        }

        public static PriceHistories MergePriceHistories(
            PriceHistories histories2,
            PriceHistories histories1)
        {
            // Every assortment present in either set is kept, and a set lacking it contributes an
            // empty history.
            var assortments = histories1.Histories.Keys.Union(histories2.Histories.Keys);

            var mergedHistories = assortments.ToDictionary(key => key,
                key =>
                {
                    var history1 = histories1.Histories.TryGetValue(key, out var history) ? history : PriceHistory.Empty;
                    var history2 = histories2.Histories.TryGetValue(key, out var h) ? h : PriceHistory.Empty;
                    // PriceHistory.MergePriceHistories lets its second argument win on equal
                    // dates, so the first parameter, histories2, overrides histories1 wherever
                    // both have a point on the same date.
                    return PriceHistory.MergePriceHistories(history1, history2);
                });

            return new PriceHistories(mergedHistories);
        }

        public static PriceHistories CreateNullPricePoints(
            PriceHistories priceHistories,
            DateTime date)
        {
            var nullHistory = PriceHistory.FromSinglePricePoint(date, null);

            // Every assortment receives the same single-point history with a null price at date,
            // which the deprecation rules read as no price from then on.
            return new PriceHistories(priceHistories.Histories.Select(h => Tuple.Create(h.Key, nullHistory))
                .ToDictionary(x => x.Item1, y => y.Item2));
        }

        public static PriceHistories Empty = new PriceHistories(new ReadOnlyDictionary<AssortmentId, PriceHistory>(new Dictionary<AssortmentId, PriceHistory> { { AssortmentId.Default, PriceHistory.Empty } }));

        /// <summary>
        /// Throws when the assortment has no entry, as the dictionary indexer does.
        /// </summary>
        public PriceHistory this[AssortmentId id] => Histories[id];
    }
}
