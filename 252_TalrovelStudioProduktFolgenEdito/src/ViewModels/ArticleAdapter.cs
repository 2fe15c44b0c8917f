/*
 * Makes a global article usable wherever an IArticle is expected, tied to one assortment. Almost
 * every property forwards straight to the wrapped global article. The one exception is the price
 * history, which is narrowed to the entry stored under the assortment id given at construction.
 * Two adapters over the same global article but with different assortment ids therefore differ
 * only in PriceHistory.
 */
using System;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    /// <summary>
    /// Adapter von Global Artikel zu Artikel.
    /// </summary>
    internal class ArticleAdapter : IArticle
    {
        private readonly IGlobalArticle _globalArticle;
        /// <summary>
        /// Key used to pick this assortment's entry out of the global article's price histories.
        /// </summary>
        private readonly string _assortmentId;

        public ArticleAdapter(IGlobalArticle globalArticle, string assortmentId)
        {
            _globalArticle = globalArticle;
            _assortmentId = assortmentId;
        }

        public ArticleLink ArticleLink => _globalArticle.ArticleLink;
        public string CommodityGroupId => _globalArticle.CommodityGroupId;
        public string CommodityGroupText => _globalArticle.CommodityGroupText;
        public string DimensionText => _globalArticle.DimensionText;
        public string DiscountGroup => _globalArticle.DiscountGroup;
        public string EanNumber => _globalArticle.EanNumber;
        public FileReference[] FileReferences => _globalArticle.FileReferences;
        public bool HasAccessories => _globalArticle.HasAccessories;
        public bool IsReferencedAsAccessory => _globalArticle.IsReferencedAsAccessory;
        public string LongText => _globalArticle.LongText;
        public string MainCommodityGroupId => _globalArticle.MainCommodityGroupId;
        public string MainCommodityGroupText => _globalArticle.MainCommodityGroupText;
        public ArticleLink[] Predecessors => _globalArticle.Predecessors;

        public PriceHistory PriceHistory
        {
            get
            {
                PriceHistory priceHistory = null;
                // If PriceHistories or Histories is null, TryGetValue is never called and the
                // result stays null. If the assortment has no entry, TryGetValue leaves
                // priceHistory at null as well. Callers must therefore handle null for both
                // causes.
                _globalArticle.PriceHistories?.Histories?.TryGetValue(_assortmentId, out priceHistory);
                return priceHistory;
            }
        }

        public string PriceUnit => _globalArticle.PriceUnit;
        public QuantityUnit? QuantityUnit => _globalArticle.QuantityUnit;
        public string ShortText1 => _globalArticle.ShortText1;
        public string ShortText2 => _globalArticle.ShortText2;
        public ArticleLink[] Successors => _globalArticle.Successors;
        public DateTime? DiscontinuedStart => _globalArticle.DiscontinuedStart;
    }
}
