/*
 * Fetches product details through a caller-supplied delegate and caches them per instance by
 * record, so cached records are not requested again. Single lookups reuse the batch method with a
 * one-element array, and bulk updates fetch batches one after another. Locking the instance guards
 * the cache, but the delegate runs outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Talrovel.Vdi3805.Editor.UI.Controls.Model;
using Talrovel.VDI3805.Records;

using JetBrains.Annotations;

namespace Talrovel.Vdi3805.Editor.UI.Controls.Services
{
    internal class ProductDetailsUpdater
    {
        public bool CanShowDetails => GetProductDetailsAsync != null;

        public GetProductDetailsDelegate GetProductDetailsAsync { get; set; }

        public async Task<ProduktBildUndKurzText> TryGetProductDetailsAsync(
            Vdi3805Record record
        ) {
            if (GetProductDetailsAsync == null) {
                return null;
            }
            var details = await this.TryGetProductDetailsAsync(
                new[] {record}
            );
            // Null when the batch method returned null, or when it returned an empty sequence.
            return details?.FirstOrDefault();
        }

        [ItemCanBeNull]
        private async Task<IEnumerable<ProduktBildUndKurzText>> TryGetProductDetailsAsync(
            [NotNull] Vdi3805Record[] records
        ) {
            if (GetProductDetailsAsync == null) {
                return null;
            }
            Vdi3805Record[] recordsToFetch;
            // Only uncached records go to the delegate. The lock is released before awaiting, so
            // the fetch does not block other cache users.
            lock (this) {
                recordsToFetch = records
                    .Where(
                        r => !_productDetailsCache.ContainsKey(r)
                    )
                    .ToArray();
            }

            var newlyFetchedDetails = new ProduktBildUndKurzText[0];
            if (recordsToFetch.Any()) {
                newlyFetchedDetails = (await GetProductDetailsAsync(recordsToFetch)).ToArray();
            }

            lock (this) {
                foreach (var produktBildUndKurzText in newlyFetchedDetails) {
                    // Two concurrent calls can fetch the same record while the lock is free.
                    // Keeping the first entry avoids the exception Add throws on a duplicate key.
                    if (!_productDetailsCache.ContainsKey(produktBildUndKurzText.Vdi3805Record)) {
                        _productDetailsCache.Add(produktBildUndKurzText.Vdi3805Record, produktBildUndKurzText);
                    }
                }

                // Results keep the order of the requested records. The delegate must return an
                // entry for every record it was given, or the dictionary indexer throws.
                return records
                    .Select(
                        r => _productDetailsCache[r]
                    )
                    .ToArray();
            }
        }

        public async Task<bool> UpdateProductDetailsAsync(
            [NotNull] Vdi3805Record[] records,
            int maxItemsToUpdateSimultaneously,
            [NotNull] CancellationTokenSource cancellationTokenSource
        ) {
            if (GetProductDetailsAsync == null) {
                return false;
            }
            var splitRecords = records.Split(maxItemsToUpdateSimultaneously);

            var updateCount = 0;
            // Batches run one after another, and cancellation is checked only after each batch
            // finishes. A cancel request therefore stops the loop before the next batch and
            // returns false.
            foreach (var splitRecord in splitRecords) {
                var splitArray = splitRecord.ToArray();
                await TryGetProductDetailsAsync(
                    splitArray
                );
                updateCount += splitArray.Length;

                if (cancellationTokenSource.IsCancellationRequested) {
                    return false;
                }
            }
            return true;
        }

        private readonly IDictionary<Vdi3805Record, ProduktBildUndKurzText> _productDetailsCache =
            new Dictionary<Vdi3805Record, ProduktBildUndKurzText>();
    }
}
