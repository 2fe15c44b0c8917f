/*
 * Builds file- and id-friendly strings: umlauts become two-letter forms and the listed separators
 * become underscores.
 */
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Studio.SymbolReport.Services
{

	public static class SymbolExtensions
	{

		public static string GetUniqeId(this IComponent symbol)
		{
			// Lowercasing happens before sanitizing, so category "Wärme Pumpe" with id "WP1" gives
			// "waerme_pumpe_wp1"; with no category the result starts with an underscore.
			return Sanitize((symbol.ComponentProductInformation.GetKategorien().FirstOrDefault() + "_" + symbol.Id).ToLowerInvariant());
		}

		public static string Sanitize(string s)
		{
			// Null yields null; characters not listed, such as dots or colons, pass through
			// unchanged.
			return s?.Replace(" ", "_").Replace(",", "_")
				.Replace("ä", "ae").Replace("Ä", "Ae")
				.Replace("ö", "oe").Replace("Ö", "Oe")
				.Replace("ü", "ue").Replace("Ü", "Ue")
				.Replace("ß", "ss").Replace("/", "_").Replace("\\", "_").Replace("<", "_").Replace(">", "_");
		}
	}
}
