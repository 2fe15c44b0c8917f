/*
 * Holds product data for the active and the other trade, plus a completion switch that is a
 * function, evaluated when called rather than at construction.
 */
using System;
using Talrovel.Core.Products;

namespace Talrovel.Core.Partslist.Generator
{
	public class PartslistCompletionDependencies
	{
		public PartslistCompletionDependencies(IProductData productDataActiveTrade, IProductData productDataOtherTrade, Func<bool> isCompletionEnabled)
		{
			ProductDataActiveTrade = productDataActiveTrade;
			ProductDataOtherTrade = productDataOtherTrade;
			IsCompletionEnabled = isCompletionEnabled;
		}

		public IProductData ProductDataActiveTrade { get; }
		public IProductData ProductDataOtherTrade { get; }
		public Func<bool> IsCompletionEnabled { get; }
	}
}
