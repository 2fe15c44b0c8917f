/*
 * Presents a global article as an article of one assortment. Every member reads through to the
 * wrapped article at call time, so changes to it show up at once. Only the price history is chosen
 * per assortment, from PriceHistories by the stored assortment id. Dimensions, weight, language
 * and evaluated prices are not forwarded.
 */
using System;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Implementation
{
    internal class ArticleAdapter : IArticle
    {
        /// <summary>
        /// Held by reference and never copied; array properties return its own arrays, so element
        /// changes made through this view reach the global article.
        /// </summary>
        private readonly IGlobalArticle _globalArticle;
        /// <summary>
        /// Fixed at construction and used on every PriceHistory read to index PriceHistories; the
        /// lookup is repeated each time, not cached.
        /// </summary>
        private readonly AssortmentId _assortmentId;

        public ArticleAdapter(IGlobalArticle globalArticle, AssortmentId assortmentId)
        {
            _globalArticle = globalArticle;
            _assortmentId = assortmentId;
        }
        /// <inheritdoc />
        public ArticleLink ArticleLink => _globalArticle.ArticleLink;
        /// <inheritdoc />
        public string ShortText1 => _globalArticle.ShortText1;
        /// <inheritdoc />
        public string ShortText2 => _globalArticle.ShortText2;
        /// <inheritdoc />
        public string LongText => _globalArticle.LongText;
        /// <inheritdoc />
        public string DimensionText => _globalArticle.DimensionText;
        /// <inheritdoc />
        public PriceHistory PriceHistory => _globalArticle.PriceHistories[_assortmentId];
        /// <inheritdoc />
        public string PriceUnit => _globalArticle.PriceUnit;
        /// <inheritdoc />
        public QuantityUnit? QuantityUnit => _globalArticle.QuantityUnit;
        /// <inheritdoc />
        public string EanNumber => _globalArticle.EanNumber;
        /// <inheritdoc />
        public string CommodityGroupId => _globalArticle.CommodityGroupId;
        /// <inheritdoc />
        public string MainCommodityGroupId => _globalArticle.MainCommodityGroupId;
        /// <inheritdoc />
        public string DiscountGroup => _globalArticle.DiscountGroup;
        /// <inheritdoc />
        public string CommodityGroupText => _globalArticle.CommodityGroupText;
        /// <inheritdoc />
        public string MainCommodityGroupText => _globalArticle.MainCommodityGroupText;
        /// <inheritdoc />
        public ArticleLink[] Predecessors => _globalArticle.Predecessors;
        /// <inheritdoc />
        public ArticleLink[] Successors => _globalArticle.Successors;
        /// <inheritdoc />
        public FileReference[] FileReferences => _globalArticle.FileReferences;
        /// <inheritdoc />
        public bool HasAccessories => _globalArticle.HasAccessories;

        /// <inheritdoc />
        public bool IsReferencedAsAccessory => _globalArticle.IsReferencedAsAccessory;

        /// <inheritdoc />
        public DateTime? DiscontinuedStart => _globalArticle.DiscontinuedStart;
    }
}
