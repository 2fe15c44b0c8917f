/*
 * Adds a parts-list update to a trade item. It creates a new PartsListUpdater for the trade and
 * calculation document on each call, so no state carries over between updates. It passes the file
 * name, modification check, save callback and source-document lookup straight through, and returns
 * the updater's result unchanged.
 */
using System;
using System.Threading.Tasks;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Calculation.Ui.Services;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Common.Partslist.Services;

namespace Talrovel.Core.Calculation.Ui.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extension Methoden für die Klasse <see cref="IDpniTradeItem"/>
	/// </summary>
	public static class DpniTradeItemExtensions
	{
		/// <summary>
		/// Dies ist die Partslist-Update-Methode.
		/// </summary>
		public static async Task<bool> UpdateDocumentPartslist(
			this IDpniTradeItem trade,
			ICalculationDocument calculationDocument,
			string documentFileName,
			Func<bool> isDocumentModifiedFunc,
			Func<Task<bool>> saveDocumentFunc,
			GetStücklistenSourceDocuments getStücklistenSourceDocuments)
		{
			var partsListUpdater = new PartsListUpdater(trade, calculationDocument);
			return await partsListUpdater.TryCalculateAndSaveAsync(
				documentFileName,
				isDocumentModifiedFunc,
				saveDocumentFunc,
				getStücklistenSourceDocuments);
		}
	}
}
