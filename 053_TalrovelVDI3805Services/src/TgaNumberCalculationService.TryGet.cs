using System.Linq;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Services
{
	public static partial class TgaNumberCalculationService
	{
		/// <summary>
		/// Finds the TGA number (800) beside the product element (both under its 110 record) that
		/// points at this product element and lists the article with DATANORM number artikelId
		/// (810); null when there is none.
		/// </summary>
		public static TTgaNummer TryGetTgaNummer<TTgaNummer>(Bauteildaten bauteildaten, string artikelId) where TTgaNummer : TgaNummer
		{
			return bauteildaten.ParentRecord?.SubRecords.OfType<TTgaNummer>()
				.FirstOrDefault(t => t.Produktelementdaten == bauteildaten &&
				                     t.SubRecords.OfType<Artikelnummern>().Any(a => a.DatanormNummer == artikelId));
		}
	}
}
