/*
 * Read-only contract for one article: its identifying link, texts, a single price history and
 * units, commodity and discount groups, linked predecessors and successors, file references and
 * accessory flags. Every member is a getter, so the contract offers no way to change an article.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using System;

namespace Talrovel.Material.Articles.Contract
{
	public interface IArticle
	{
		ArticleLink             ArticleLink        { get; }
		string                  ShortText1         { get; }
		string                  ShortText2         { get; }
		string                  LongText           { get; }
		string                  DimensionText      { get; }
		PriceHistory            PriceHistory       { get; }
		string                  PriceUnit          { get; }
		QuantityUnit?           QuantityUnit       { get; }
		string                  EanNumber          { get; }
		string                  CommodityGroupId      { get; }
		string                  MainCommodityGroupId  { get; }
		string                  DiscountGroup      { get; }
		string                  CommodityGroupText    { get; }
		string                  MainCommodityGroupText { get; }
		/// <summary>
		/// Predecessors and successors are given only as links; turning them into articles takes a
		/// separate lookup such as IArticlesRepository.GetArticles.
		/// </summary>
		ArticleLink[]           Predecessors       { get; }
		ArticleLink[]           Successors         { get; }
		FileReference[] 		FileReferences     { get; }
		bool                    HasAccessories     { get; }
		bool                    IsReferencedAsAccessory { get; }
		DateTime?               DiscontinuedStart   { get; }
	}
}
