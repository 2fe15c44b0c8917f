/*
 * Read-only contract for an article record that, unlike IArticle, carries price histories for
 * several keys instead of one, physical dimensions and weight, a language id, and prices already
 * evaluated per assortment.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using System;

namespace Talrovel.Material.Articles.Contract
{
	/// <summary>
	/// Used for managing global articles, which are not specific to an assortment.
	/// </summary>
	public interface IGlobalArticle
	{
		ArticleLink             ArticleLink          { get; }

		string                  ShortText1           { get; }
		string                  ShortText2           { get; }
		string                  LongText             { get; }
		string                  DimensionText        { get; }
		/// <summary>
		/// PriceHistories holds a history per key; PricesPerAssortment is built from such histories
		/// by taking each key's price at one evaluation time, so the two can disagree if read at
		/// different times.
		/// </summary>
		PriceHistories          PriceHistories       { get; }
		string                  PriceUnit            { get; }
		QuantityUnit?           QuantityUnit         { get; }
		string                  EanNumber            { get; }
		string                  CommodityGroupId     { get; }
		string                  MainCommodityGroupId  { get; }
		string                  DiscountGroup        { get; }
		string                  CommodityGroupText   { get; }
		string                  MainCommodityGroupText { get; }
		DateTime?               DiscontinuedStart    { get; }
		/// <summary>
		/// All four measures are nullable, so callers must handle an article with no value.
		/// </summary>
		double?                 HeightInMm           { get; }
		double?                 WidthInMm            { get; }
		double?                 DepthInMm            { get; }
		double?                 WeightInKg           { get; }
		ArticleLink[]           Predecessors         { get; }
		ArticleLink[]           Successors           { get; }
		FileReference[] 		FileReferences       { get; }
		bool                    HasAccessories       { get; }
		bool                    IsReferencedAsAccessory { get; }
		/// <summary>
		/// A plain string, not the LanguageId type, so the lower-casing done by LanguageId does not
		/// apply here.
		/// </summary>
		string                  LanguageId           { get; }
		PricesPerAssortment    PricesPerAssortment     { get; }
	}
}
